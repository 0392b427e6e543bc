/*
 * Offers two label-printing commands that do nothing but post a MessagingCenter message with this
 * view model as sender. Another subscriber acts on each message. Whether each command is enabled
 * follows a Features flag, re-read whenever the Application sends "FeaturesChanged". It also shows
 * the user ID captured at construction and the app version text.
 */
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.InventoryMobile.Core.DataAccessLayer;
using RenteRio.Essentials.MVVM.Base;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Home
{
    public class LabelsPrintViewModel : BaseViewModel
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
        public ICommand PrintLabelsArticlesCommand { get; private set; }
        public ICommand PrintLabelsDeliveryCommand { get; private set; }
        #endregion

        public LabelsPrintViewModel()
        {
            PrintLabelsArticlesCommand = new BaseCommand(ExecutPrintLabelsArticlesCommand,
                CanExecutePrintLabelsArticlesCommand);
            PrintLabelsDeliveryCommand = new BaseCommand(ExecutePrintLabelsDeliveryCommand,
                CanExecutePrintLabelsDeliveryCommand);
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            // RaiseCanExecuteChanged makes bound controls call the CanExecute delegates again,
            // which re-read Features. Without it, the buttons would keep the enabled state from
            // when they were first bound.
            MessagingCenter.Subscribe<Application>(this, "FeaturesChanged", (sender) =>
            {
                (PrintLabelsArticlesCommand as BaseCommand)?.RaiseCanExecuteChanged();
                (PrintLabelsDeliveryCommand as BaseCommand)?.RaiseCanExecuteChanged();
            });
        }

        #region CommandExecution

        private bool CanExecutePrintLabelsDeliveryCommand(object arg) => Features.PrintLabelsDelivery;

        private void ExecutePrintLabelsDeliveryCommand(object obj)
        {
            // Only subscribers registered for LabelsPrintViewModel senders and this exact message
            // name receive it.
            MessagingCenter.Send(this, "ListareEticheteDelivery");
        }


        private void ExecutPrintLabelsArticlesCommand(object obj)
        {
            MessagingCenter.Send(this, "CautareArticoleListareEtichete");
        }

        private bool CanExecutePrintLabelsArticlesCommand(object arg) => Features.PrintLabelsArticles;

        #endregion
    }
}
