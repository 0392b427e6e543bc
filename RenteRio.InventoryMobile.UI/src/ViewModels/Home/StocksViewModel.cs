/*
 * Backs a stocks home screen that shows the signed-in user ID and the app version. It offers two
 * article-info commands that do not navigate by themselves but broadcast MessagingCenter messages
 * with this view model as sender. The basic command is always enabled, while the advanced one
 * depends only on a feature flag. A "FeaturesChanged" message sent by the Application re-raises
 * CanExecuteChanged on both commands.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.XamarinForms;
using Xamarin.Essentials;
using Xamarin.Forms;

using System;
using System.Windows.Input;

namespace RenteRio.InventoryMobile.UI.ViewModels.Home
{
    public class StocksViewModel : BaseViewModel
    {
        #region Properties
        private string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set { SetObservedProperty(ref _UserName, value); }
        }
        public string AppVersion => $"Version:{AppInfo.VersionString} ({AppInfo.BuildString})";

        #endregion
        #region [Constructors]
        public StocksViewModel()
        {
            this.InfoArticleCommand = new BaseCommand(ExecuteInfoArticleCommand, CanExecuteInfoArticleCommand);
            this.InfoArticleAdvancedCommand = new BaseCommand(ExecuteInfoArticleAdvancedCommand, CanExecuteInfoArticleAdvancedCommand);
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;

            // Typed to Application senders, so only broadcasts from the Application with this name
            // trigger OnFeaturesChanged.
            MessagingCenter.Subscribe<Application>(this, "FeaturesChanged", OnFeaturesChanged);
        }
        #endregion
        #region [Commands]
        public ICommand InfoArticleCommand { get; private set; }
        public ICommand InfoArticleAdvancedCommand { get; private set; }
        #endregion
        #region [Methods]
        private bool CanExecuteInfoArticleAdvancedCommand(object arg)
        {
            // Enabled purely by the feature flag, with no user permission check.
            return Core.DataAccessLayer.Features.MobileUseInfoArticleExtra;
        }
        private void ExecuteInfoArticleCommand(object obj)
        {
            // Subscribers must listen for StocksViewModel senders under the "InfoArticle" name to
            // act on this.
            MessagingCenter.Send(this, "InfoArticle");
        }
        private void ExecuteInfoArticleAdvancedCommand(object obj)
        {
            MessagingCenter.Send(this, "InfoArticleAdvanced");
        }
        private bool CanExecuteInfoArticleCommand(object arg)
        {
            return true;
        }
        private void OnFeaturesChanged(Application sender)
        {
            (InfoArticleCommand as BaseCommand)?.RaiseCanExecuteChanged();
            (InfoArticleAdvancedCommand as BaseCommand)?.RaiseCanExecuteChanged();
        }
        #endregion
    }
}
