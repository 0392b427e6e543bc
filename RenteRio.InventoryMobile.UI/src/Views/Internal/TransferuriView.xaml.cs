/*
 * Page code-behind that collapses the expander exp when tapped and, on each appearance, sets
 * IsRefreshing on its TransferuriViewModel binding context.
 */
using System.CodeDom.Compiler;
using RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates;
using RenteRio.InventoryMobile.UI.ViewModels.Internal;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Internal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransferuriView : BaseContentPage
    {
        /// <summary>
        /// The as cast yields null when the binding context is unset or of another type, so callers
        /// must check it first.
        /// </summary>
        private TransferuriViewModel vm => BindingContext as TransferuriViewModel;

        public TransferuriView()
        {
            InitializeComponent();
        }

        private void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            exp.IsExpanded = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (vm != null)
            {
                vm.IsRefreshing = true;
            }
        }
    }
}
