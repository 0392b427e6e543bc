namespace RenteRio.WinMENTOR.Sdk.Entities.Data
{
    /// <summary>
    /// A user (operator) of the accounting database.
    /// </summary>
    public class WMOperator
    {
        public int Cod { get; set; }
        public string Nume { get; set; }

        public override string ToString() => Nume;
    }
}
