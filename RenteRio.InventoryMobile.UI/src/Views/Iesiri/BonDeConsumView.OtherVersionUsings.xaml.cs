using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Sound;
using RenteRio.XamarinForms.UI.Interfaces;
using RenteRio.XamarinForms.UI.SearchBars;
using RenteRio.WinMENTOR.Sdk.ServiceReference;
using RenteRio.InventoryMobile.Core.Logic;
using RenteRio.InventoryMobile.UI.Models;
using RenteRio.XamarinForms.Markup;
using RenteRio.XamarinForms.Sound.Abstraction;
using RenteRio.XamarinForms.UI.Triggers;
using RenteRio.XamarinForms.UI.Views.DataTemplate;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.InventoryMobile.Core.Rules;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza;
using RenteRio.InventoryMobile.UI.Views.PickerPopups;
using RenteRio.WinMENTOR.API.Models.Enums;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BonDeConsumView :
        BaseContentPage,
        IBarcodeScanner,
        IHasCollectionView
    {
    }
}
