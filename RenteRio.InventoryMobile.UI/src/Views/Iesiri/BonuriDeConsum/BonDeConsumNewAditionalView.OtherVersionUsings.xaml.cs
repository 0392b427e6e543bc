using RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Aditional;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms.UI.Interfaces;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri.BonuriDeConsum
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BonDeConsumNewAditionalView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    { }
}
