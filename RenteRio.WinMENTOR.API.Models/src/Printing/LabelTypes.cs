namespace RenteRio.WinMENTOR.API.Models.Printing
{
    /// <summary>
    /// The kinds of label the label printer prints. The numbers are exchanged with the service.
    /// </summary>
    public enum LabelTypes
    {
        Shipping = 1,
        Test = 2,
        TestPage = 3
    }
}
