namespace RenteRio.InventoryMobile.UI.ViewModels.ListareEtichete
{
    /// <summary>
    /// One code of an article; the implicit one is the code labels are printed with.
    /// </summary>
    public class EtichetaViewModel
    {
        public string Cod { get; set; }

        public bool Implicit { get; set; }
    }
}
