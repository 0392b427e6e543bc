using RenteRio.InventoryMobile.UI.ViewModels.Home;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.MainPage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPageView 
    {
        WMSView WMS { get; set; }
        SFAView SFA { get; set; }

        public MainPageView()
        {
            InitializeComponent();
            BindingContext = new HomeViewModel();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Fresh tab pages are built on every binding-context change, and the cast throws
            // unless BindingContext is a HomeViewModel.
            WMS = new WMSView { BindingContext = ((HomeViewModel)BindingContext).WMSBindingContext};
            SFA = new SFAView { BindingContext = ((HomeViewModel)BindingContext).SFABindingContext};
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        public void CheckPermissions()
        {
            bool userAlreadyHasWmsTab = Children.Contains(WMS);
            bool userAlreadyHasSfaTab = Children.Contains(SFA);

            // With no signed-in user both permissions count as false, so both tabs are removed.
            bool permissionToWMS = App.AuthenticationService.CurrentUser?.Can(Permission.WMS) ?? false;
            bool permissionToSFA = App.AuthenticationService.CurrentUser?.Can(Permission.SFA) ?? false;
            
            if (!permissionToWMS && userAlreadyHasWmsTab)
            {
                //user doesn't have pemission to WMS, but he has the tab, so we need to remove it
                Children.Remove(WMS);
            }

            if (!permissionToSFA && userAlreadyHasSfaTab)
            {
                //user doesn't have pemission to SFA, but he has the tab, so we need to remove it
                Children.Remove(SFA);
            }

            if (permissionToWMS && !userAlreadyHasWmsTab)
            {
                //user has permission to WMS but he doesn't have the tab, so we need to add it
                Children.Insert(0, WMS);
                SelectedItem = WMS;
            }

            if (permissionToSFA && !userAlreadyHasSfaTab)
            {
                //user has permission to SFA but he doesn't have the tab, so we need to add it
                int index = permissionToWMS ? 1 : 0;
                Children.Insert(index, SFA);
                // If both tabs are added in one call, SFA ends up selected because it is set last.
                SelectedItem = SFA;
            }
        }
    }
}
