using RenteRio.Diagnostics.Services;
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels;
using RenteRio.InventoryMobile.UI.Views.Scanner;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TalnorioDeliveryView : BaseContentPage, IHasCollectionView
    {
    }
}
