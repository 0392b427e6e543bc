namespace RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Incasari
{
    /// <summary>
    /// One row of a collection: the collection's data with the one invoice the row settles. Rows
    /// with the same CODTrezor1 belong to one collection.
    /// </summary>
    public class IncasareLinie : Incasare
    {
    }
}
