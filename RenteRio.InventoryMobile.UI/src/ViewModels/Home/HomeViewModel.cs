/*
 * Holds the home screen's title bar text and four child view models that serve as binding contexts
 * for sub-views. The constructor creates the children and wires the company command. It then
 * subscribes to the "Login" message from LoginPage, which pushes the current user ID into every
 * child, and fills the title bar. Choosing a company opens FirmeDialog. On OK, the chosen firm and
 * subunit are stored in the shared DataSource singleton and settings are loaded for their codes.
 * The title is then refreshed and cached lists are emptied.
 */
using System;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Home
{
    class HomeViewModel : BaseViewModel
    {
        #region Members

        private string _CompanyName;
        private string _SubTitle;

        private SFAViewModel _SfaBindingContext;

        private WMSViewModel _WmsBindingContext;

        private StocksViewModel _StocksBindingContext;
        private OptionsViewModel _OptionsBindingContext;

        #endregion

        #region Properties

        public string CompanyName
        {
            get => _CompanyName;
            set => SetObservedProperty(ref _CompanyName, value);
        }

        public string SubTitle
        {
            get => _SubTitle;
            set => SetObservedProperty(ref _SubTitle, value);
        }

        public SFAViewModel SFABindingContext
        {
            get => _SfaBindingContext;
            set => SetObservedProperty(ref _SfaBindingContext, value);
        }

        public WMSViewModel WMSBindingContext
        {
            get => _WmsBindingContext;
            set => SetObservedProperty(ref _WmsBindingContext, value);
        }

        public StocksViewModel StocksBindingContext
        {
            get => _StocksBindingContext;
            set => SetObservedProperty(ref _StocksBindingContext, value);
        }

        public OptionsViewModel OptionsBindingContext
        {
            get => _OptionsBindingContext;
            set => SetObservedProperty(ref _OptionsBindingContext, value);
        }
        public ICommand SelectCompanyCommand { get; private set; }

        #endregion
        #region Constructors

        public HomeViewModel()
        {
            SFABindingContext = new SFAViewModel();
            OptionsBindingContext = new OptionsViewModel();
            WMSBindingContext = new WMSViewModel();
            StocksBindingContext = new StocksViewModel();
            SelectCompanyCommand = new BaseCommand(ExecuteSelectCompanyCommand);
            // The current user is read when the message arrives, not at construction. If no user
            // or User object is set, every child's UserName becomes null through the ?. chain.
            MessagingCenter.Subscribe<Pages.LoginPage>(this, "Login", sender =>
             {
                 SFABindingContext.UserName = App.AuthenticationService.CurrentUser?.User?.UserID; 
                 WMSBindingContext.UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
                 StocksBindingContext.UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
                 OptionsBindingContext.UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
             });

            // Runs once at construction, so the title shows whatever firm DataSource already
            // holds, or the fallback text when none is set.
            RefreshTitleBar();
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Being async void, nothing can observe this method's exceptions from outside, so every
        /// failure is routed to App.ExceptionHandler by the catch below.
        /// </summary>
        private async void ExecuteSelectCompanyCommand(object obj)
        {
            try
            {
                var dialog = new FirmeDialog();
                var result = await dialog.Show(Application.Current.MainPage.Navigation, true);

                if (result == DialogButtonType.OK)
                {
                    await Core.DataManager.DataSource.Instance.SetWMFirma(dialog.Firma);
                    Core.DataManager.DataSource.Instance.SetWMSubunitate(dialog.Subunitatea);
                    // Must follow both setters: LoadSettings reads CurrentWMFirma.Cod and
                    // CurrentSubunitate.Cod, which the two previous lines just replaced.
                    await App.SettingsFirmaService.LoadSettings(Core.DataManager.DataSource.Instance.CurrentWMFirma.Cod,
                        Core.DataManager.DataSource.Instance.CurrentSubunitate.Cod);
                    RefreshTitleBar();
                    //Clear data

                    Core.DataManager.DataSource.Instance.Articles?.Clear();
                    // The cached lists are emptied after the switch; a list that was never loaded
                    // is null and is skipped by ?. instead of throwing.
                    Core.DataManager.DataSource.Instance.ArticleAdministrations?.Clear();
                    Core.DataManager.DataSource.Instance.AccountingTypes?.Clear();


                }
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// CompanyName falls back to "Inventory Mobile" when no firm is current; SubTitle simply
        /// becomes null when no subunit is set.
        /// </summary>
        public void RefreshTitleBar()
        {
            CompanyName = Core.DataManager.DataSource.Instance.CurrentWMFirma?.Denumire ?? "Inventory Mobile";
            SubTitle = Core.DataManager.DataSource.Instance.CurrentSubunitate?.ToString();
        }
        #endregion
    }
}
