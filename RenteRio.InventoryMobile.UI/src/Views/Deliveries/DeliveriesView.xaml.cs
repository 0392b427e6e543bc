/*
 * Code-behind for a deliveries page that collapses the expander exp on a tap and asks a bound
 * DeliveriesViewModel to refresh, if needed, each time the page appears.
 */
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.InventoryMobile.UI.ViewModels.Deliveries;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.Views.Deliveries
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveriesView : BaseContentPage
    {
        public DeliveriesView()
        {
            InitializeComponent();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            exp.IsExpanded = false;
        }

        /// <summary>
        /// The as-cast with ?. skips the refresh when BindingContext is null or is not a
        /// DeliveriesViewModel.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as DeliveriesViewModel)?.RefreshIfNeeded();
        }
    }
}
