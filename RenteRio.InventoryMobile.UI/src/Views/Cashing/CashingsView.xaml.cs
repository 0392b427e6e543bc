/*
 * XAML page code-behind that exposes its cvItems list and, on each binding context change, hands
 * itself to the view model and runs the cashing view model's refresh command.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Cashing;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Views.Cashing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CashingsView : BaseContentPage, IHasCollectionView
    {
        public CashingsView()
        {
            InitializeComponent();
        }

        public CollectionView CollectionView => cvItems;

        protected override void OnBindingContextChanged()
        {
            if (BindingContext is IHasCollectionViewModel viewModel)
            {
                // Lets the view model reach this page's CollectionView.
                viewModel.View = this;
            }

            (BindingContext as CashingsViewModel)?.RefreshCommad.Execute(null);

            base.OnBindingContextChanged();
        }
    }
}
