/*
 * Backs the options screen with the user ID, an app version string and commands. The assigned
 * commands only post MessagingCenter messages ("LogOut", "PrintersSetting") with this view model
 * as sender, leaving the action to subscribers. UserName is set from the current user at
 * construction. HomeViewModel overwrites it each time LoginPage sends "Login".
 */
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using Xamarin.Essentials;
using Xamarin.Forms;
using RenteRio.InventoryMobile.UI.Pages;
using System;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Home
{
    class OptionsViewModel : BaseViewModel
    {
        #region Members
        private string _UserName;
        #endregion

        #region Properties

        public string UserName
        {
            get => _UserName;
            set => SetObservedProperty(ref _UserName, value);
        }

        public string AppVersion => $"Version:{AppInfo.VersionString} ({AppInfo.BuildString})";
        /// <summary>
        /// Fixed at false; there is no setter or backing field.
        /// </summary>
        public bool DeveloperMode => false;
        public ICommand LogoutCommand { get; private set; }
        public ICommand PrinterSettingCommand { get; private set; }
        public ICommand ChangeThemeCommand { get; private set; }
        public ICommand GenerateTestCrashCommand { get; private set; }
        public ICommand LogCommand { get; private set; }

        #endregion

        public OptionsViewModel()
        {
            LogoutCommand = new BaseCommand(ExecuteLogoutCommand);
            PrinterSettingCommand = new BaseCommand(ExecutePrinterSettingCommand);
            // Null when nobody is signed in at construction time.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
        }

        #region CommandExecution
        private void ExecutePrinterSettingCommand(object obj)
        {
            MessagingCenter.Send(this, "PrintersSetting");
        }

        private void ExecuteLogoutCommand(object obj)
        {
            // Subscribers must register for OptionsViewModel senders to receive "LogOut".
            MessagingCenter.Send(this, "LogOut");
        }


        #endregion

    }
}
