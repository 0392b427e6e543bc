namespace RenteRio.WinMENTOR.API.Models.Printing
{
    /// <summary>
    /// Page format of the document templates: a full A4 page or the standard receipt width.
    /// </summary>
    public enum PageTemplateType
    {
        A4 = 0,
        Standard = 1
    }
}
