/*
 * Wires the home tab page to every feature screen: view models on the tabs and on pushed pages
 * publish Xamarin.Forms MessagingCenter messages, and each handler registered here builds the
 * matching view, gives it a fresh view model with HTTP services from MobileRestApi and settings
 * from App.SettingsFirmaService, then pushes it. Handlers are registered in OnNavigationStarted
 * and removed one for one in OnNavigationEnding, so a coordinator that has ended no longer reacts.
 * When a page or modal is popped, its BaseViewModel binding context is disposed, which ties each
 * view model's lifetime to its page. Some handlers first gate on the selected firm and subunit,
 * permissions or a dialog choice.
 */
using RenteRio.Essentials.MVVM.Base;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Responses.Receptions;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Messages;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels;
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views;
using RenteRio.InventoryMobile.UI.ViewModels.Articles;
using RenteRio.InventoryMobile.UI.ViewModels.Cashing;
using RenteRio.InventoryMobile.UI.ViewModels.Deliveries;
using RenteRio.InventoryMobile.UI.ViewModels.Home;
using RenteRio.InventoryMobile.UI.ViewModels.Incoming;
using RenteRio.InventoryMobile.UI.ViewModels.Internal;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Aditional;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.General;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.ReadOnly;
using RenteRio.InventoryMobile.UI.ViewModels.ListareEtichete;
using RenteRio.InventoryMobile.UI.ViewModels.OutDocuments;
using RenteRio.InventoryMobile.UI.ViewModels.Receptions;
using RenteRio.InventoryMobile.UI.Views.Cashing;
using RenteRio.InventoryMobile.UI.Views.Deliveries;
using RenteRio.InventoryMobile.UI.Views.Incoming;
using RenteRio.InventoryMobile.UI.Views.Internal;
using RenteRio.InventoryMobile.UI.Views.Iesiri;
using RenteRio.InventoryMobile.UI.Views.Iesiri.BonuriDeConsum;
using RenteRio.InventoryMobile.UI.Views.ListareEtichete;
using RenteRio.InventoryMobile.UI.Views.MainPage;
using RenteRio.InventoryMobile.UI.Views.Receptions;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Navigation;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using static RenteRio.WinMENTOR.API.Models.Iesiri.Responses.InfoFacturiClientiResponse;
using RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using RenteRio.WinMENTOR.Sdk.Entities.Intrari;
using RenteRio.Diagnostics.XF;

namespace RenteRio.InventoryMobile.UI.Navigations
{
    /// <summary>
    /// Coordinator whose root page is the tabbed MainPageView; RootPage, NavigationExtra,
    /// CurrentPage and EndNavigation come from BaseCoordinator and are used by the handlers below.
    /// </summary>
    public class HomeCoordinator : BaseCoordinator<MainPageView>
    {
        /// <summary>
        /// Runs before the base start logic, so the coordinator always begins on the first tab even
        /// if an earlier session left another tab selected.
        /// </summary>
        protected override Task OnNavigationStarting()
        {
            RootPage.CurrentPage = RootPage.Children[0];

            return base.OnNavigationStarting();
        }

        /// <summary>
        /// Called for each page popped from the navigation stack; after the base handling it
        /// disposes the page's view model, since every handler below creates a new view model per
        /// pushed page.
        /// </summary>
        public override void OnNavigationPopped(object sender, NavigationEventArgs e)
        {
            base.OnNavigationPopped(sender, e);

            // Pages whose binding context is not a BaseViewModel, or is null, are left alone; the
            // is-test fails on null, so Dispose is never reached with a null context.
            if (e.Page.BindingContext is BaseViewModel)
            {
                (e.Page.BindingContext as BaseViewModel).Dispose();
            }
        }

        /// <summary>
        /// Same disposal rule as for pushed pages, applied to modals such as the reception item
        /// editors closed with PopModalAsync further down.
        /// </summary>
        public override void OnModalPopped(object sender, ModalPoppedEventArgs e)
        {
            base.OnModalPopped(sender, e);
            if (e.Modal.BindingContext is BaseViewModel)
            {
                (e.Modal.BindingContext as BaseViewModel).Dispose();
            }
        }

        /// <summary>
        /// Registers all message handlers, then checks tab permissions and selects the first tab;
        /// the subscriptions come before base.OnNavigationStarted so messages sent by the tab view
        /// models once navigation starts already have a receiver.
        /// </summary>
        protected override Task OnNavigationStarted()
        {
            // Logging out hands control to the login coordinator.
            MessagingCenter.Subscribe<OptionsViewModel>(this, MessageIdentifier.LogOut, async (sender) =>
            {
                // This coordinator's navigation is ended and awaited before the login coordinator
                // starts, so the two do not run their flows at the same time.
                await EndNavigation(false);
                await App.LoginCoordinator.StartNavigation();
            });

            // Opens printer settings with the shared authentication, diagnostics and local
            // printing services from App.
            MessagingCenter.Subscribe<OptionsViewModel>(this, MessageIdentifier.PrintersSetting, async (sender) =>
            {
                var printerSettingsPage = new PrintersSettingsMenuView(App.AuthenticationService, App.UIDiagnosticsService, App.LocalPrintingService);
                // Pushed on the application's main page navigation rather than on NavigationExtra
                // like most handlers here.
                await Application.Current.MainPage.Navigation.PushAsync(printerSettingsPage);
            });

            // The advanced and the lite article info requests each push a page with no binding
            // context set here.
            MessagingCenter.Subscribe<StocksViewModel>(this, MessageIdentifier.InfoArticleAdvanced, async (sender) =>
            {
                var page = new InfoArticlePage();
                await NavigationExtra.Navigation.PushAsync(page);

            });

            MessagingCenter.Subscribe<StocksViewModel>(this, MessageIdentifier.InfoArticle, async (sender) =>
            {
                var page = new InfoArticleLitePage();
                await NavigationExtra.Navigation.PushAsync(page);
            });

            // Orders page receives the nomenclature HTTP service through its constructor instead
            // of a binding context.
            MessagingCenter.Subscribe<SFAViewModel>(this, MessageIdentifier.Orders, async (sender) =>
            {
                var page = new OrdersPage(MobileRestApi.Instance.HttpNomenclatoareService());
                await NavigationExtra.Navigation.PushAsync(page);
            });

            // Inventory requires both a current firm and subunit; without either the user only
            // gets a warning dialog and no page opens.
            MessagingCenter.Subscribe<WMSViewModel>(this, MessageIdentifier.Inventory, async (sender) =>
            {
                if (DataSource.Instance.CurrentWMFirma != null && 
                    DataSource.Instance.CurrentSubunitate != null)
                {
                    // The article data load is forced when no articles are cached (null or empty
                    // list). When articles exist, the user is asked, and the load runs only if the
                    // answer is "Da".
                    bool decision = (DataSource.Instance.Articles == null || DataSource.Instance.Articles.Count == 0);

                    if (!decision)
                    {
                        // Both "Nu" and "Renunță" leave decision false, so the load is skipped but
                        // the inventories page still opens. Example: articles cached, user taps
                        // "Nu", decision stays false, loading is skipped and InventoriesPage is
                        // pushed with the cached articles.
                        var result = await QuestionDialog.Show(NavigationExtra.Navigation, "Actualizare date", "Actualizez datele privind articolele din WinMentor?\n(Necesar dacă sau efectuat modificări la nivel de articole)", false,
                            "Da", "Nu", "Renunță");
                        decision = result == DialogButtonType.Yes;
                    }

                    if (decision)
                    {
                        // The loading dialog does the article load; only a Button1 result lets the
                        // flow continue to the inventories page.
                        var loadDialog = new LoadingInventoryDataDialog();
                        var result = await loadDialog.Show(NavigationExtra.Navigation);

                        // Any other result, including a cancelled or failed load, ends the handler
                        // without pushing a page.
                        if (result != DialogButtonType.Button1)
                            return;
                    }

                    var inventoryPage = new InventoriesPage();
                    // Pushed directly on NavigationExtra cast to NavigationPage instead of through
                    // its Navigation property like the other handlers.
                    await (NavigationExtra as NavigationPage).PushAsync(inventoryPage);
                }
                else
                {
                    await InformationDialog.Show(NavigationExtra.Navigation, "Atenție!", "Selectați Firma și Subunitatea", "Bine");
                }
            });

            // Receptions list uses the incoming service built without an explicit time span,
            // unlike the handlers below that pass 60 seconds.
            MessagingCenter.Subscribe<WMSViewModel>(this, MessageIdentifier.Receptions, async (sender) =>
            {
                var page = new ReceptionsPage();

                page.BindingContext = new ReceptionsViewModel(MobileRestApi.Instance.HttpIncomingService());

                await NavigationExtra.Navigation.PushAsync(page);
            });

            // The payload is a named tuple; Usage and First are forwarded unchanged to the label
            // listing view model, and the Unsubscribe in OnNavigationEnding uses the same tuple
            // type so it matches this registration.
            MessagingCenter.Subscribe<SearchArticleViewModel, (int Usage, int First)>(this, MessageIdentifier.ListareEticheteArticol, async (sender, param) =>
            {
                var page = new ListareEticheteView();
                page.BindingContext = new ListareEticheteViewModel(MobileRestApi.Instance.HttpNomenclatoareService(), param.Usage, param.First);

                await NavigationExtra.Navigation.PushAsync(page);
            });

            MessagingCenter.Subscribe<LabelsPrintViewModel>(this, MessageIdentifier.CautareArticoleListareEtichete, async (sender) =>
            {
                var codArt = App.SettingsFirmaService.DefaultTipCodArticole;
                var page = new Views.Articles.SearchArticleView();

                // The constructor flag is true only when DefaultTipCodArticole is 0; any other
                // value gives false.
                page.BindingContext = new SearchArticleViewModel(codArt == 0);

                await NavigationExtra.Navigation.PushAsync(page);
            });

            MessagingCenter.Subscribe<LabelsPrintViewModel>(this, MessageIdentifier.ListareEticheteDelivery, async (sender) =>
            {
                // Same rule as the article search: udi is true only for a DefaultTipCodArticole of
                // 0.
                bool udi = App.SettingsFirmaService.DefaultTipCodArticole == 0;
                var page = new DeliveriesLabelPrintingView();
                // The delivery and printing services are both created with a 60-second span, and
                // the shared diagnostics instance and local printing service are passed in.
                page.BindingContext = new DeliveriesLabelPrintingViewModel(udi, MobileRestApi.Instance.HttpDeliveryService(TimeSpan.FromSeconds(60)),
                    MobileRestApi.Instance.HttpPrintingService(TimeSpan.FromSeconds(60)), Diagnostics.XF.Diagnostics.Instance, App.LocalPrintingService);
                await NavigationExtra.Navigation.PushAsync(page);
            });
            // The deliveries list, returns search, consumption vouchers, transfers and hand-over
            // notes handlers below follow one pattern: new view, new view model over a service
            // created with a 60-second span, then push.
            MessagingCenter.Subscribe<WMSViewModel>(this, MessageIdentifier.Deliveries, async (sender) =>
            {
                var page = new DeliveriesView();
                page.BindingContext = new DeliveriesViewModel(MobileRestApi.Instance.HttpDeliveryService(TimeSpan.FromSeconds(60)));
                await NavigationExtra.Navigation.PushAsync(page);
            });

            MessagingCenter.Subscribe<WMSViewModel>(this, MessageIdentifier.ListareEtichete, async (sender) =>
            {
                var page = new LabelsPrintView();
                page.BindingContext = new LabelsPrintViewModel();

                await NavigationExtra.Navigation.PushAsync(page);
            });

            MessagingCenter.Subscribe<WMSViewModel>(this, MessageIdentifier.Retururi, async (sender) =>
            {
                var page = new SearchIesireView();
                page.BindingContext = new SearchIesiriViewModel(MobileRestApi.Instance.HttpOutgoingService(TimeSpan.FromSeconds(60)));
                await NavigationExtra.Navigation.PushAsync(page);
            });

            MessagingCenter.Subscribe<WMSViewModel>(this, MessageIdentifier.BonuriDeConsum, async (sender) =>
            {
                var page = new BonuriDeConsumView();
                page.BindingContext = new BonuriDeConsumViewModel(MobileRestApi.Instance.HttpOutgoingService(TimeSpan.FromSeconds(60)));
                await NavigationExtra.Navigation.PushAsync(page);
            });

            MessagingCenter.Subscribe<WMSViewModel>(this, MessageIdentifier.Transferuri, async (sender) =>
            {
                var page = new TransferuriView();
                page.BindingContext = new TransferuriViewModel(MobileRestApi.Instance.HttpInternalService(TimeSpan.FromSeconds(60)));
                await NavigationExtra.Navigation.PushAsync(page);
            });

            MessagingCenter.Subscribe<WMSViewModel>(this, MessageIdentifier.NoteDePredare, async (sender) =>
            {
                var page = new NoteDePredareView();
                page.BindingContext = new NoteDePredareViewModel(MobileRestApi.Instance.HttpIncomingService(TimeSpan.FromSeconds(60)));
                await NavigationExtra.Navigation.PushAsync(page);
            });
            
            // Cashings needs two services: the outgoing service with a 60-second span and the
            // nomenclature service built without one.
            MessagingCenter.Subscribe<SFAViewModel>(this, MessageIdentifier.Cashings, async (sender) =>
            {
                var page = new CashingsView();
                page.BindingContext = new CashingsViewModel(MobileRestApi.Instance.HttpOutgoingService(TimeSpan.FromSeconds(60)),
                    MobileRestApi.Instance.HttpNomenclatoareService());

                await NavigationExtra.Navigation.PushAsync(page);
            });

            // Opens one reception; the sender passes the reception contract and its display symbol
            // as a named tuple.
            MessagingCenter.Subscribe<DocumentReceptionViewModel, (ReceptionContract reception, string symbol)>(this, MessageIdentifier.Reception, async (sender, param) =>
            {
                // The default scan quantity is read when the message arrives, so a changed setting
                // applies to the next reception opened.
                double defQty = App.SettingsFirmaService.WMSScanDefaultQuantityReceptie;

                var receptionPage = new ReceptionPage();

                receptionPage.BindingContext = new ReceptionViewModel(MobileRestApi.Instance.HttpIncomingService(), 
                    param.reception, param.symbol, defQty);

                await NavigationExtra.Navigation.PushAsync(receptionPage);
            });

            // The log view gets a new LogsViewModel each time it is opened.
            MessagingCenter.Subscribe<OptionsViewModel>(this, MessageIdentifier.ShowLog, async (sender) =>
            {
                var logPage = new LogView();

                logPage.BindingContext = new LogsViewModel();

                await NavigationExtra.Navigation.PushAsync(logPage);
            });

            // Closes the reception item editor modal and, when the bool payload is true, relays a
            // saved notification.
            MessagingCenter.Subscribe<ReceptionItemEditViewModel, bool>(this, MessageIdentifier.ReceptionEditItemClose, async (sender, args) =>
            {
                // The modal is popped without animation before the saved message goes out, so
                // listeners react once the editor is off screen.
                await NavigationExtra.Navigation.PopModalAsync(false);

                if (args == true)
                {
                    // The relayed message has this coordinator as sender and the editor view model
                    // as argument, so its subscribers must register with HomeCoordinator as the
                    // sender type.
                    MessagingCenter.Send(this, MessageIdentifier.ReceptionEditItemSaved, sender);
                }
            });

            // Same close-then-relay flow as the item editor above, for the serial number editor
            // and its own saved message.
            MessagingCenter.Subscribe<ReceptionsItemSerialEditViewModel, bool>(this, MessageIdentifier.ReceptionItemSerialEditClose, async (sender, args) =>
            {
                await NavigationExtra.Navigation.PopModalAsync(false);

                if (args == true)
                {
                    MessagingCenter.Send(this, MessageIdentifier.ReceptionItemSerialEditSaved, sender);
                }
            });

            // Opens a standard delivery: the header fields of the selected order are passed one by
            // one to DeliveryViewModel together with the item array from the tuple.
            MessagingCenter.Subscribe<DeliveriesViewModel, (DeliveryOrderHeaderViewModel selectedDelivery, DeliveryItemViewModel[] items)>(this, MessageIdentifier.Delivery, async (sender, args) =>
            {
                var deliveryPage = new DeliveryView();

                deliveryPage.BindingContext = new DeliveryViewModel(MobileRestApi.Instance.HttpDeliveryService(), 
                    args.selectedDelivery.Cod, 
                    args.selectedDelivery.DataDocument, 
                    args.selectedDelivery.SerieDocument, 
                    args.selectedDelivery.NumarDocument, 
                    args.selectedDelivery.CodPartener, 
                    args.selectedDelivery.CodExternPartener, 
                    args.selectedDelivery.DenumirePartener, 
                    args.selectedDelivery.CodFiscal,
                    args.selectedDelivery.Note, 
                    args.selectedDelivery.Inchisa, 
                    args.selectedDelivery.DispozitieDeLivrare, 
                    args.items);

                await NavigationExtra.Navigation.PushAsync(deliveryPage);
            });

            // The Talnorio variant receives the extra Talnorio service, the header's
            // DataExtensions and Talnorio row items as well as the standard header fields.
            MessagingCenter.Subscribe<DeliveriesViewModel, (DeliveryOrderHeaderViewModel selectedDelivery, TalnorioDeliveryRowItemViewModel[] items)>(this, MessageIdentifier.DeliveryTalnorio, async (sender, args) =>
            {
                var deliveryPage = new TalnorioDeliveryView();

                // The firm code is read from DataSource when the message is handled, not carried
                // in the message.
                deliveryPage.BindingContext = new TalnorioDeliveryViewModel(MobileRestApi.Instance.HttpTalnorioSolnonorService(),
                    MobileRestApi.Instance.HttpDeliveryService(),
                    DataSource.Instance.CurrentWMFirma.Cod,
                    args.selectedDelivery.Cod,
                    args.selectedDelivery.DataDocument,
                    args.selectedDelivery.SerieDocument,
                    args.selectedDelivery.NumarDocument,
                    args.selectedDelivery.CodPartener,
                    args.selectedDelivery.CodExternPartener,
                    args.selectedDelivery.DenumirePartener,
                    args.selectedDelivery.CodFiscal,
                    args.selectedDelivery.Note,
                    args.selectedDelivery.Inchisa,
                    args.selectedDelivery.DispozitieDeLivrare,
                    args.selectedDelivery.DataExtensions,
                    args.items);

                await NavigationExtra.Navigation.PushAsync(deliveryPage);
            });


            // Opens a return for the invoice chosen in the returns search; the Factura payload is
            // passed unchanged to the view model.
            MessagingCenter.Subscribe<SearchIesiriViewModel, Factura>(this, MessageIdentifier.IesireRetur, async (sender, args) =>
            {
                var page = new IesireReturView();
                page.BindingContext = new IesiriReturViewModel(MobileRestApi.Instance.HttpOutgoingService(), args);

                await NavigationExtra.Navigation.PushAsync(page);
            });

            // A null BonDeConsum means create a new voucher, chosen by type in a dialog; a
            // non-null one is shown read-only.
            MessagingCenter.Subscribe<BonuriDeConsumViewModel, BonDeConsum>(this, MessageIdentifier.BonDeConsum, async (sender, args) =>
            {
                // All three settings are read up front even though each branch uses only some of
                // them.
                var defArtCode = App.SettingsFirmaService.DefaultTipCodArticole;
                var defQtyBaza = App.SettingsFirmaService.WMSScanDefaultQuantityBonConsumBaza;
                var defQtyAdi = App.SettingsFirmaService.WMSScanDefaultQuantityBonConsumAditional;

                if (args == null)
                {
                    var typeDialog = new TipBonDeConsumMenuDialog();
                    var result = await typeDialog.Show(NavigationExtra.Navigation);

                    // A false dialog result means the user closed it without a choice and nothing
                    // is opened.
                    if (result == false)
                        return;

                    // Each type gets its own view model; Aditional uses the additional default
                    // quantity, while DeBaza and General both get the base default quantity.
                    if (typeDialog.SelectedMenuItem == TipBonDeConsumMenuDialog.MenuItem.Aditional)
                    {
                        var page = new BonDeConsumNewAditionalView();

                        page.BindingContext = new BonDeConsumNewAditionalViewModel(MobileRestApi.Instance.HttpOutgoingService(),
                            MobileRestApi.Instance.HttpInternalService(), MobileRestApi.Instance.HttpNomenclatoareService(), defArtCode, defQtyAdi);

                        await NavigationExtra.Navigation.PushAsync(page);
                    }
                    else if (typeDialog.SelectedMenuItem == TipBonDeConsumMenuDialog.MenuItem.DeBaza)
                    {
                        var page = new BonDeConsumView();

                        page.BindingContext = new BonDeConsumNewBazaViewModel(MobileRestApi.Instance.HttpOutgoingService(),
                            MobileRestApi.Instance.HttpInternalService(), MobileRestApi.Instance.HttpNomenclatoareService(), defArtCode, defQtyBaza);

                        await NavigationExtra.Navigation.PushAsync(page);
                    }
                    else if (typeDialog.SelectedMenuItem == TipBonDeConsumMenuDialog.MenuItem.General)
                    {
                        var page = new BonDeConsumNewGeneralView();

                        page.BindingContext = new BonDeConsumNewGeneralViewModel(MobileRestApi.Instance.HttpOutgoingService(),
                            MobileRestApi.Instance.HttpInternalService(), MobileRestApi.Instance.HttpNomenclatoareService(), defArtCode, defQtyBaza);

                        await NavigationExtra.Navigation.PushAsync(page);
                    }

                    // Returns so that the read-only view below is only reached for an existing
                    // voucher; a menu choice matching none of the three types also ends here with
                    // no page.
                    return;
                }

                // Existing voucher path: only the nomenclature service is passed along with the
                // voucher itself.
                var rwPage = new BonDeConsumReadOnlyView();
                 
                rwPage.BindingContext = new BonDeConsumReadOnlyViewModel(MobileRestApi.Instance.HttpNomenclatoareService(), args);

                await NavigationExtra.Navigation.PushAsync(rwPage);
            });

            // Opens a transfer with the default article code type and the transfer default scan
            // quantity; the Transfer payload is passed unchanged.
            MessagingCenter.Subscribe<TransferuriViewModel, Transfer>(this, MessageIdentifier.Transfer, async (sender, args) =>
            {
                var defArtCode = App.SettingsFirmaService.DefaultTipCodArticole;
                var defQtyInterne = App.SettingsFirmaService.WMSScanDefaultQuantityTransferIntreGestiuni;

                var page = new TransferView();

                page.BindingContext = new TransferViewModel(MobileRestApi.Instance.HttpInternalService(),
                    MobileRestApi.Instance.HttpNomenclatoareService(), args, defArtCode, defQtyInterne);

                await NavigationExtra.Navigation.PushAsync(page);
            });

            // A non-null note opens read-only; a null one starts a new note from an internal
            // production order picked in a dialog.
            MessagingCenter.Subscribe<NoteDePredareViewModel, NotaDePredare>(this, MessageIdentifier.NotaDePredare, async (sender, args) =>
            {
                // Failures from the HTTP call and the checks below are caught here and reported
                // through App.ExceptionHandler instead of escaping the async handler.
                try
                {
                    var defArtCode = App.SettingsFirmaService.DefaultTipCodArticole;
                    var defQty = App.SettingsFirmaService.WMSScanDefaultQuantityNoteDePredare;

                    BaseContentPage page = null;

                    if (args != null)
                    {
                        page = new NotaDepredareReadOnlyView();

                        page.BindingContext = new NotaDePredareReadOnlyViewModel(MobileRestApi.Instance.HttpNomenclatoareService(), args);
                        await NavigationExtra.Navigation.PushAsync(page);
                    }
                    else
                    {
                        var service = MobileRestApi.Instance.HttpInternalService();

                        var dlg = new SearchInternalProdOrderDialog(service);
                        // The order search dialog is shown on CurrentPage.Navigation, while the
                        // resulting page is pushed on NavigationExtra.
                        var result = await dlg.Show(CurrentPage.Navigation);

                        // The flow continues only on Button1 with a selected item of the
                        // production order header type; any other outcome ends silently with
                        // nothing pushed.
                        if (result == DialogButtonType.Button1)
                        {
                            if (dlg.SelectedItem != null)
                            {
                                if (dlg.SelectedItem is WinMENTOR.Sdk.Entities.Comenzi.WMComandaInternaProductieHeader comanda)
                                {
                                    // Loads the order's rows for the current firm and subunit,
                                    // identified by the selected order's code.
                                    var httpResult = await service.ComenziInterneProductieItems(DataSource.Instance.CurrentWMFirma.Cod,
                                        DataSource.Instance.CurrentSubunitate.Cod, new WinMENTOR.API.Models.Interne.Requests.WMComenziInterneProductieItemsRequest
                                        {
                                            CodComanda = comanda.Cod
                                        });

                                    // Two failure levels are checked in order: an unsuccessful
                                    // HTTP status, then a response body whose Success flag is
                                    // false; either becomes an exception for the catch below.
                                    if (!httpResult.IsSuccessStatusCode)
                                        throw new Exception(httpResult.StatusMessage);

                                    if (!httpResult.Data.Success)
                                        throw new Exception(httpResult.Data.ErrorMessage);

                                    // Only rows of type ARTICOL are kept; an order with no such
                                    // rows still opens the page with an empty array.
                                    var items = httpResult.Data.Items.Where(x => x.ArticleType == WinMENTOR.Sdk.Common.TipArticolComandaInterna.ARTICOL).ToArray();

                                    // Builds the caption as series, number, "din" and the order
                                    // date formatted day, month and four-digit year separated by
                                    // spaces, for example "A 12 din " followed by that date.
                                    string symbol = $"{comanda.SerieDocument} {comanda.NumarDocument} din {comanda.DataDocument.ToString("dd MM yyyy")}";

                                    page = new Views.Incoming.AddNotaDepredareView();

                                    page.BindingContext = new AddNotaDePredareViewModel(MobileRestApi.Instance.HttpIncomingService(), MobileRestApi.Instance.HttpNomenclatoareService(),
                                        symbol, items, defArtCode, false, defQty);

                                    await NavigationExtra.Navigation.PushAsync(page);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Shows the error through the app-wide handler; no page is pushed when an
                    // exception occurred.
                    await App.ExceptionHandler(ex);
                }
            });

            // Opens an out document for a delivery order, optionally tied to a management unit
            // picked by the user.
            MessagingCenter.Subscribe<DeliveriesViewModel, DeliveryOrderHeaderViewModel>(this, MessageIdentifier.DeliveryOutDocument, async (sender, args) =>
            {
                try
                {
                    // Both values stay null unless the user has the selection permission and picks
                    // a unit; the view model is then created with nulls.
                    string denumireGestiune = null,
                           simbolGestiune = null;

                    // Only users with StocArticoleSelectareGestiune are asked; the unit list for
                    // the current firm is fetched first and checked like the production order call
                    // above.
                    if (App.AuthenticationService.CurrentUser.Can(Permission.StocArticoleSelectareGestiune))
                    {
                        var getGestiuniResult = await MobileRestApi.Instance.HttpNomenclatoareService().Gestiuni(DataSource.Instance.CurrentWMFirma.Cod);

                        if (!getGestiuniResult.IsSuccessStatusCode)
                            throw new System.Exception(getGestiuniResult.StatusMessage);
                        if (!getGestiuniResult.Data.Success)
                            throw new System.Exception(getGestiuniResult.Data.ErrorMessage);

                        var dlg = new GestiuniDialog(getGestiuniResult.Data.Gestiuni, title: "Gestiune articole");
                        // A cancelled dialog, no selection or an item that is not a WMGestiune
                        // keeps both values null, and the page still opens.
                        var result = await dlg.Show(Application.Current.MainPage.Navigation);

                        if (result == DialogButtonType.Button1)
                        {
                            if (dlg.SelectedItem != null)
                            {
                                if (dlg.SelectedItem is WinMENTOR.Sdk.Entities.Firma.WMGestiune gestiune)
                                {
                                    denumireGestiune = gestiune.Denumire;
                                    simbolGestiune = gestiune.Simbol;
                                }
                            }
                        }
                    }

                    // The delivery default scan quantity is read after the unit choice and passed
                    // last to OutDocumentViewModel.
                    double defaultQty = App.SettingsFirmaService.WMSScanDefaultQuantityDelivery;

                    var deliveryPage = new DeliveryOutDocumentView();

                    deliveryPage.BindingContext = new OutDocumentViewModel(MobileRestApi.Instance.HttpDeliveryService(),
                        MobileRestApi.Instance.HttpNomenclatoareService(), args, simbolGestiune, denumireGestiune, defaultQty);

                    await NavigationExtra.Navigation.PushAsync(deliveryPage);
                }
                catch (Exception ex)
                {
                    await App.ExceptionHandler(ex);
                }
            });

            // Closing a reception pops the current page from NavigationExtra; OnNavigationPopped
            // then disposes its view model.
            MessagingCenter.Subscribe<ReceptionViewModel>(this, MessageIdentifier.ReceptionClose, async (sender) =>
            {
                await NavigationExtra.Navigation.PopAsync();
            });

            // Tab visibility is adjusted to the user's permissions before the first tab is
            // selected.
            RootPage.CheckPermissions();

            RootPage.SelectedItem = RootPage.Children[0];

            return base.OnNavigationStarted();
        }

        /// <summary>
        /// Removes every subscription made in OnNavigationStarted before the base ending logic
        /// runs, so a later start does not leave the old handlers registered alongside new ones.
        /// </summary>
        public override Task OnNavigationEnding()
        {
            // MessagingCenter matches on sender type, payload type and message name, so each
            // Unsubscribe repeats the exact type arguments of its Subscribe; a mismatch would
            // leave that handler in place.
            MessagingCenter.Unsubscribe<OptionsViewModel>(this, MessageIdentifier.LogOut);
            MessagingCenter.Unsubscribe<OptionsViewModel>(this, MessageIdentifier.PrintersSetting);
            MessagingCenter.Unsubscribe<StocksViewModel>(this, MessageIdentifier.InfoArticleAdvanced);
            MessagingCenter.Unsubscribe<StocksViewModel>(this, MessageIdentifier.InfoArticle);
            MessagingCenter.Unsubscribe<SFAViewModel>(this, MessageIdentifier.Orders);
            MessagingCenter.Unsubscribe<WMSViewModel>(this, MessageIdentifier.Inventory);
            MessagingCenter.Unsubscribe<WMSViewModel>(this, MessageIdentifier.Receptions);                       
            MessagingCenter.Unsubscribe<WMSViewModel>(this, MessageIdentifier.Deliveries);
            MessagingCenter.Unsubscribe<WMSViewModel>(this, MessageIdentifier.Retururi);
            MessagingCenter.Unsubscribe<WMSViewModel>(this, MessageIdentifier.BonuriDeConsum);
            MessagingCenter.Unsubscribe<WMSViewModel>(this, MessageIdentifier.NoteDePredare);
            MessagingCenter.Unsubscribe<WMSViewModel>(this, MessageIdentifier.Transferuri);
            MessagingCenter.Unsubscribe<SFAViewModel>(this, MessageIdentifier.Cashings);
            MessagingCenter.Unsubscribe<SearchArticleViewModel, (int Usage, int First)>(this, MessageIdentifier.ListareEticheteArticol);
            MessagingCenter.Unsubscribe<LabelsPrintViewModel>(this, MessageIdentifier.CautareArticoleListareEtichete);
            MessagingCenter.Unsubscribe<LabelsPrintViewModel>(this, MessageIdentifier.ListareEticheteDelivery);
            MessagingCenter.Unsubscribe<WMSViewModel>(this, MessageIdentifier.ListareEtichete);
            MessagingCenter.Unsubscribe<DocumentReceptionViewModel, (ReceptionContract reception, string symbol)>(this, MessageIdentifier.Reception);
            MessagingCenter.Unsubscribe<TransferuriViewModel, Transfer>(this, MessageIdentifier.Transfer);
            MessagingCenter.Unsubscribe<ReceptionsItemSerialEditViewModel, bool>(this, MessageIdentifier.ReceptionItemSerialEditClose);
            MessagingCenter.Unsubscribe<DeliveriesViewModel, (DeliveryOrderHeaderViewModel selectedDelivery, DeliveryItemViewModel[] items)>(this, MessageIdentifier.Delivery);
            MessagingCenter.Unsubscribe<DeliveriesViewModel, (DeliveryOrderHeaderViewModel selectedDelivery, TalnorioDeliveryRowItemViewModel[] items)>(this, MessageIdentifier.DeliveryTalnorio);
            MessagingCenter.Unsubscribe<SearchIesiriViewModel, Factura>(this, MessageIdentifier.IesireRetur);
            MessagingCenter.Unsubscribe<BonuriDeConsumViewModel, BonDeConsum>(this, MessageIdentifier.BonDeConsum);
            MessagingCenter.Unsubscribe<NoteDePredareViewModel, NotaDePredare>(this, MessageIdentifier.NotaDePredare);
            MessagingCenter.Unsubscribe<DeliveriesViewModel, DeliveryOrderHeaderViewModel>(this, MessageIdentifier.DeliveryOutDocument);
            MessagingCenter.Unsubscribe<OptionsViewModel>(this, MessageIdentifier.ShowLog);
            MessagingCenter.Unsubscribe<ReceptionItemEditViewModel, bool>(this, MessageIdentifier.ReceptionEditItemClose);
            MessagingCenter.Unsubscribe<ReceptionViewModel>(this, MessageIdentifier.ReceptionClose);

            return base.OnNavigationEnding();
        }

        /// <summary>
        /// Applies the current theme's title bar background and text colors to the NavigationExtra
        /// bar.
        /// </summary>
        private void Instance_OnThemeChanged(Themes.ThemesManager sender)
        {
            (NavigationExtra as NavigationPage).BarBackgroundColor = Themes.Colors.TitleBackgroundColor;
            (NavigationExtra as NavigationPage).BarTextColor = Themes.Colors.TitleColor;
        }
    }
}
