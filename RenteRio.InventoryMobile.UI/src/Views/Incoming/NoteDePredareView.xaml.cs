/*
 * Code-behind for a page bound to NoteDePredareViewModel: a tap collapses the expander named exp,
 * and each appearance sets the view model's IsRefreshing to true.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.InventoryMobile.UI.ViewModels.Incoming;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.Views.Incoming
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoteDePredareView : BaseContentPage
    {
        /// <summary>
        /// Evaluates to null when BindingContext is unset or another type, which OnAppearing checks
        /// for.
        /// </summary>
        private NoteDePredareViewModel vm => this.BindingContext as NoteDePredareViewModel;
        public NoteDePredareView()
        {
            InitializeComponent();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            this.exp.IsExpanded = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if(this.vm != null)
                this.vm.IsRefreshing = true;
        }
    }
}
