/*
 * Page that runs the view model's FirstRun once on first appearance, hands barcode scanning state
 * and scanned text to the editEANSupliment control, and exposes cvItems as its collection view.
 * When its binding context changes, it registers itself as the view of a view model implementing
 * IHasCollectionViewModel.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BonDeConsumView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        /// <summary>
        /// Set on the first OnAppearing, so later appearances of this page instance skip FirstRun.
        /// </summary>
        bool firstAppearing;
        public BonDeConsumView()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (!this.firstAppearing)
            {
                this.firstAppearing = true;
                // The flag is already set here, so if the context is not this view model type,
                // FirstRun is never attempted for this page instance.
                if (this.BindingContext is BonDeConsumNewBazaViewModel bonDeConsumNewBazaViewModel)
                    await bonDeConsumNewBazaViewModel.FirstRun();
            }
        }

        public CollectionView CollectionView => cvItems;

        public void BarcodeScanning(bool value)
        {
            editEANSupliment.Scanning = value;
        }
        public void BarcodeFinishScan(string text)
        {
            editEANSupliment.ReadBarcode(text);
        }

        public bool IsScanEnabled()
        {
            return this.editEANSupliment.ScanEnabled;
        }

        protected override void OnBindingContextChanged()
        {
            if (this.BindingContext is IHasCollectionViewModel hasCollectionViewModel)
                hasCollectionViewModel.View = this;
            base.OnBindingContextChanged();
        }
    }
}
