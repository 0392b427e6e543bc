/*
 * Backs a home screen that shows the signed-in user ID and the app version and offers three
 * commands. The orders and cashing commands do not navigate by themselves. They broadcast
 * MessagingCenter messages with this view model as sender, and each is enabled only when a feature
 * flag and two user permissions all allow it. The client info command opens a partner search
 * dialog, reloads the chosen partner from the server and pushes its detail page. A
 * "FeaturesChanged" message from the Application re-raises CanExecuteChanged on the two gated
 * commands, so their enabled state follows feature changes made after construction.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.XamarinForms;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.Core.DataManager;

using System;
using System.Windows.Input;
using RenteRio.InventoryMobile.Core.RestAPI;

namespace RenteRio.InventoryMobile.UI.ViewModels.Home
{
    internal class SFAViewModel : BaseViewModel
    {
        #region Properties
        private string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set { SetObservedProperty(ref _UserName, value); }
        }
        /// <summary>
        /// Rebuilt from the installed package on every read, giving text shaped like "Version:1.2.3
        /// (45)".
        /// </summary>
        public string AppVersion => $"Version:{AppInfo.VersionString} ({AppInfo.BuildString})";
        #endregion
        #region [Constructors]
        public SFAViewModel()
        {
            this.OrdersCommand = new BaseCommand(ExecuteOrdersCommand, CanExecuteOrdersCommand);
            this.CashingCommand = new BaseCommand(ExecuteCashingCommand, CanExecuteCashingCommand);
            this.ClientInfoCommand = new BaseCommand(ExecuteClientInfoCommand);
            // Null-conditional access leaves UserName null when there is no current user or that
            // user has no User record.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;

            // Typed to Application senders, so only messages with this name sent by an Application
            // reach OnFeaturesChanged.
            MessagingCenter.Subscribe<Application>(this, "FeaturesChanged", OnFeaturesChanged);
        }
        #endregion
        #region [Commands]
        public ICommand OrdersCommand { get; private set; }
        public ICommand CashingCommand { get; private set; }
        public ICommand ClientInfoCommand { get; private set; }
        #endregion
        #region [Methods]
        /// <summary>
        /// This is an async void command handler, so every exception is caught here and none reach
        /// the caller. IsBusy is cleared in finally on every path, including a cancelled search.
        /// </summary>
        private async void ExecuteClientInfoCommand(object obj)
        {
            try
            {
                IsBusy = true;
                // The proxy gets a one-minute timeout and is used both by the search dialog and by
                // the detail fetch below.
                var proxyNomenclatoare = MobileRestApi.Instance.HttpNomenclatoareService(new TimeSpan(0, 1, 0));
                var dlPart = new SearchParteneriPage(proxyNomenclatoare, false, showAddresses: false);
                // Continues only when the dialog closes with the action button and a partner was
                // picked. Any other outcome falls straight through to finally.
                if (await dlPart.Show(Application.Current.MainPage.Navigation, true) == DialogButtonType.Action && dlPart.Partener != null)
                {
                    // The picked partner is re-read by current company code and partner code to
                    // get the full record. A failed HTTP status and a failed payload are checked
                    // separately, and either one throws before any page is pushed.
                    var proxyRsponseMessage = await proxyNomenclatoare.GetPartener(DataSource.Instance.CurrentWMFirma.Cod, dlPart.Partener.Cod);
                    if (!proxyRsponseMessage.IsSuccessStatusCode) throw new Exception("Eroare la citirea partenerului: " + proxyRsponseMessage.OriginalResponse.ReasonPhrase);
                    if (!proxyRsponseMessage.Data.Success) throw new Exception("Eroare la citirea partenerului: " + proxyRsponseMessage.Data.ErrorMessage);

                    var page = new PartenerDetailPage(proxyRsponseMessage.Data.Partener);
                    await Application.Current.MainPage.Navigation.PushAsync(page);
                }
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
            }

        }
        private bool CanExecuteCashingCommand(object arg)
        {
            // All three conditions must hold. Comparing with == true turns a missing current user
            // into false instead of null.
            return Core.DataAccessLayer.Features.SFACashing
&& App.AuthenticationService.CurrentUser?.Can(Permission.SFAEnabled) == true && App.AuthenticationService.CurrentUser?.Can(Permission.ClientFacturare) == true;
        }
        private void ExecuteCashingCommand(object obj)
        {
            // Only subscribers registered for SFAViewModel senders under the "Cashings" name
            // receive this.
            MessagingCenter.Send(this, "Cashings");
        }
        private void ExecuteOrdersCommand(object obj)
        {
            MessagingCenter.Send(this, "Orders");
        }
        private bool CanExecuteOrdersCommand(object arg)
        {
            return Core.DataAccessLayer.Features.SFAOrders
                && App.AuthenticationService.CurrentUser?.Can(Permission.SFAEnabled) == true && App.AuthenticationService.CurrentUser?.Can(Permission.ClientComenzi) == true;
        }
        private void OnFeaturesChanged(Application sender)
        {
            (OrdersCommand as BaseCommand)?.RaiseCanExecuteChanged();
            (CashingCommand as BaseCommand)?.RaiseCanExecuteChanged();
        }
        #endregion
    }
}
