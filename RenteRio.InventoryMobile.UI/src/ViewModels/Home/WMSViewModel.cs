/*
 * Backs a home screen of eight menu entries, each exposed as an ICommand. Whether an entry is
 * enabled depends on a feature flag plus two permissions of the current user. Running an entry
 * only sends a MessagingCenter message with this view model as sender and a string key, so whoever
 * subscribes to that key decides what happens. A "FeaturesChanged" message from the Application
 * makes every command raise CanExecuteChanged, so bound controls query the checks again.
 */
using System;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataAccessLayer;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Home
{
    public class WMSViewModel: BaseViewModel
    {
        private string _UserName;
        public string UserName
        {
            get => _UserName;
            // SetObservedProperty both stores the value and raises change notification, so
            // bindings see updates to the name.
            set => SetObservedProperty(ref _UserName, value);
        }

        /// <summary>
        /// Built on every read with no backing field, for example "Version:1.2 (34)" when the
        /// version string is 1.2 and the build string is 34.
        /// </summary>
        public string AppVersion
        {
            get => $"Version:{AppInfo.VersionString} ({AppInfo.BuildString})";
        }

        /// <summary>
        /// Each command is assigned once in the constructor; the private setters keep views from
        /// replacing them.
        /// </summary>
        public ICommand InventoryCommand { get; private set; }
        public ICommand ReceptiiCommand { get; private set; }
        public ICommand LivrariCommand { get; private set; }
        public ICommand ReturCommand { get; private set; }
        public ICommand TransferIntreGestiuniCommand { get; private set; }
        public ICommand BonuriDeConsumCommand { get; private set; }
        public ICommand NoteDePredareCommand { get; private set; }
        public ICommand ListareEticheteCommand { get; private set; }

        public WMSViewModel()
        {
            InventoryCommand = new BaseCommand(ExecuteInventoryCommand, CanExecuteInventoryCommand);
            ReceptiiCommand = new BaseCommand(ExecuteReceptiiCommand, CanExecuteReceptiiCommand);
            LivrariCommand = new BaseCommand(ExecuteLivrariCommand, CanExecuteLivrariCommand);
            ReturCommand = new BaseCommand(ExecuteReturCommand, CanExecuteReturCommand);
            TransferIntreGestiuniCommand = new BaseCommand(ExecuteTransferIntreGestiuniCommand, CanExecuteTransferIntreGestiuniCommand);
            BonuriDeConsumCommand = new BaseCommand(ExecuteBonuriDeConsumCommand, CanExecuteBonuriDeConsumCommand);
            ListareEticheteCommand = new BaseCommand(ExecuteListareEticheteCommand, CanExecuteListareEticheteCommand);
            NoteDePredareCommand = new BaseCommand(ExecuteNoteDePredareCommand, CanExecuteNoteDePredareCommand);

			// The handler keeps no state of its own. The CanExecute methods read Features and the
			// current user on every query, so raising CanExecuteChanged is enough to make them
			// re-evaluate with the new values.
			Xamarin.Forms.MessagingCenter.Subscribe<Application>(this, "FeaturesChanged",
                sender =>
                {
					(InventoryCommand as BaseCommand)?.RaiseCanExecuteChanged();
					(ReceptiiCommand as BaseCommand)?.RaiseCanExecuteChanged();
                    (LivrariCommand as BaseCommand)?.RaiseCanExecuteChanged();
					(TransferIntreGestiuniCommand as BaseCommand)?.RaiseCanExecuteChanged();
					(BonuriDeConsumCommand as BaseCommand)?.RaiseCanExecuteChanged();
					(ListareEticheteCommand as BaseCommand)?.RaiseCanExecuteChanged();
					(ReturCommand as BaseCommand).RaiseCanExecuteChanged();
                    (NoteDePredareCommand as BaseCommand).RaiseCanExecuteChanged();
                });

            // The name is read only once, here. It is null when there is no current user or that
            // user has no User object.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
        }

        /// <summary>
        /// The message key, not the method name, is what a listener matches on, so renaming a key
        /// breaks that link silently.
        /// </summary>
        private void ExecuteNoteDePredareCommand(object obj)
        {
            Xamarin.Forms.MessagingCenter.Send(this, "NoteDePredare");
        }

        private bool CanExecuteNoteDePredareCommand(object arg)
        {
            // All three conditions must hold. If there is no current user, the null-conditional
            // call yields null and ?? false turns it into false. A disabled feature short-circuits
            // the check before the user is consulted.
            return Features.MobileNoteDePredare &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.View) ?? false) &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.ViewMobileNoteDePredare) ?? false);
        }

        private bool CanExecuteReturCommand(object arg)
        {
            // Returns are gated by the MobileDelivery flag, the same flag as deliveries, but each
            // has its own view permission. Turning that flag off therefore disables both entries.
            return Features.MobileDelivery &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.View) ?? false) &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.ViewMobileRetururi) ?? false);
        }

        private void ExecuteReturCommand(object obj)
        {
            Xamarin.Forms.MessagingCenter.Send(this, "Retururi");
        }

        private bool CanExecuteListareEticheteCommand(object arg)
        {
            // Label listing depends on the LabelPrinting flag rather than a flag with a Mobile
            // prefix.
            return Features.LabelPrinting &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.View) ?? false) &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.ViewMobileListareEtichete) ?? false);
        }

        private void ExecuteListareEticheteCommand(object obj)
        {
            Xamarin.Forms.MessagingCenter.Send(this, "ListareEtichete");
        }

        private bool CanExecuteBonuriDeConsumCommand(object arg)
        {
            // The same three-part check as the other entries, using the consumption-voucher flag
            // and permission.
            return Features.MobileBonuriDeConsum &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.View) ?? false) &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.ViewMobileBonuriDeConsum) ?? false);
        }

        private void ExecuteBonuriDeConsumCommand(object obj)
        {
            Xamarin.Forms.MessagingCenter.Send(this, "BonuriDeConsum");
        }

        private bool CanExecuteTransferIntreGestiuniCommand(object arg)
        {
            // Transfers use the MobileUseTransfers flag and the ViewMobileTransferuri permission.
            return Features.MobileUseTransfers &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.View) ?? false) &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.ViewMobileTransferuri) ?? false);
        }

        private void ExecuteTransferIntreGestiuniCommand(object obj)
        {
            // The key "Transferuri" differs from the command's name, so subscribers must use this
            // exact string.
            Xamarin.Forms.MessagingCenter.Send(this, "Transferuri");
        }

        private bool CanExecuteLivrariCommand(object arg)
        {
            return Features.MobileDelivery &&
                (App.AuthenticationService.CurrentUser?.Can(Permission.View) ?? false) &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.ViewMobileDeliveries) ?? false);
        }

        private void ExecuteLivrariCommand(object obj)
        {
            // The deliveries entry sends the English key "Deliveries", while its command name is
            // LivrariCommand.
            Xamarin.Forms.MessagingCenter.Send(this, "Deliveries");
        }

        private bool CanExecuteReceptiiCommand(object arg)
        {
            return Features.Receptions &&
                (App.AuthenticationService.CurrentUser?.Can(Permission.View) ?? false) &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.ViewMobileReceptions) ?? false);
        }

        private void ExecuteReceptiiCommand(object obj)
        {
            // Sends the key "Receptions". Its check above uses the Receptions flag, which has no
            // Mobile prefix.
            Xamarin.Forms.MessagingCenter.Send(this, "Receptions");
        }

        private void ExecuteInventoryCommand(object obj)
        {
            Xamarin.Forms.MessagingCenter.Send(this, "Inventory");
        }

        private bool CanExecuteInventoryCommand(object arg)
        {
            // Inventory requires the MobileUseInventory flag together with both the general View
            // permission and the inventory view permission.
            return Features.MobileUseInventory &&
                (App.AuthenticationService.CurrentUser?.Can(Permission.View) ?? false) &&
                   (App.AuthenticationService.CurrentUser?.Can(Permission.ViewMobileInventory) ?? false);
        }

    }
}
