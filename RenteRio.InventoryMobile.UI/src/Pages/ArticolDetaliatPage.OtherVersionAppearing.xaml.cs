/*
 * Code-behind for a page titled with Strings.DetaliiArticol: the constructor ties the loading
 * overlay to a busy key in the loading service, resizes are forwarded to OnResize subscribers
 * through the dispatcher, and each appearance sends the page itself over WeakReferenceMessenger.
 * When the view model holds a current article, OnAppearing then goes through fifteen of its
 * properties. Each one is read with GetValueIf into a value plus a validity flag, and both are
 * handed to ConditionalSetValue along with a setter and a per-type fallback. The view model comes
 * from BindingContext, so that must be set to an ArticolDetaliatPageViewModel before the page
 * appears.
 */
namespace RenteRio.InventoryMobile.UI.Pages
{
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    using RenteRio.XamarinForms;
    using RenteRio.XamarinForms.Resources;

    using RenteRio.Mobitools.Services.Abstractions;

    using RenteRio.InventoryMobile.UI.ViewModels;

    using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Views\\Stocks\\ArticolDetaliatPage.xaml")]
    public partial class ArticolDetaliatPage : BaseContentPage
    {
        /// <summary>
        /// Hides the base ViewModel with a typed view. The `as` cast yields null when
        /// BindingContext is unset or of another type, and OnAppearing dereferences it without a
        /// check.
        /// </summary>
        public new ArticolDetaliatPageViewModel ViewModel => BindingContext as ArticolDetaliatPageViewModel;

        public ArticolDetaliatPage()
            : base()
        {
            var loadingService = ServicesManager.GetService<ILoadingService>();
            // The busy key is built from the class name, so here it reads
            // "ArticolDetaliatPage_GetArticolDetaliat". Any code marking that same key busy has to
            // build the identical string.
            PageOverlayLoadingRemote.Loading = loadingService.IsBusy($"{nameof(ArticolDetaliatPage)}_GetArticolDetaliat");

            InitializeComponent();

            // Header is an element created from the XAML, so it can only be used once
            // InitializeComponent has run.
            this.Header.Title = Strings.DetaliiArticol;
        }

        protected override void OnResized()
        {
            // The base handler runs first, so WindowHeight and WindowWidth are read after it has
            // had its turn.
            base.OnResized();

            // non-UI thread hangs if disaptched with `await Dispatcher.DispatchAsync`
            Dispatcher.Dispatch(() =>
            {
                // Arguments go height first, then width, and subscribers must take them in that
                // order. The null-conditional call makes a resize with no subscribers a no-op.
                OnResize?.Invoke(WindowHeight, WindowWidth);
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The message is the page instance itself, so recipients registered for
            // ArticolDetaliatPage receive it on every appearance, including the case where no
            // article is loaded.
            WeakReferenceMessenger.Default.Send(this);

            // With no current article there is nothing to read, so the method stops after the
            // message has been sent.
            if (ViewModel.CurrentArticolDetaliat == null)
            {
                return;
            }

#pragma warning disable CS8603 // Possible null reference return.
            // Each GetValueIf call returns a value together with a flag. That pair, the matching
            // setter and a fallback are passed on to ConditionalSetValue, whose ref parameter may
            // change the local copy. The acquisition date's fallback is a fixed DateTime.
            var (dataAchizitie, isDataAchizitieValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.DataAchizitie);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.DataAchizitie = g, ref dataAchizitie, isDataAchizitieValid, new DateTime(2017, 1, 1), e => e);

            var (stoc, isStocValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.Stoc);
            // The two stock quantities use 0 as their fallback.
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.Stoc = g, ref stoc, isStocValid, 0, e => e);

            var (stocRezervat, isStocRezervatValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.StocRezervat);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.StocRezervat = g, ref stocRezervat, isStocRezervatValid, 0, e => e);

            var (tipContabil, isTipContabilValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.TipContabil);
            // From here on, every text property uses an empty string as its fallback.
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.TipContabil = g, ref tipContabil, isTipContabilValid, "", e => e);

            var (gestiune, isGestiuneValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.Gestiune);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.Gestiune = g, ref gestiune, isGestiuneValid, "", e => e);

            var (denumireClasa, isDenumireClasaValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.DenumireClasa);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.DenumireClasa = g, ref denumireClasa, isDenumireClasaValid, "", e => e);

            var (denumireClasaStatistica, isDenumireClasaStatisticaValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.DenumireClasaStatistica);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.DenumireClasaStatistica = g, ref denumireClasaStatistica, isDenumireClasaStatisticaValid, "", e => e);

            var (furnizor, isFurnizorValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.Furnizor);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.Furnizor = g, ref furnizor, isFurnizorValid, "", e => e);

            var (codFiscalFurnizor, isCodFiscalFurnizorValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.CodFiscalFurnizor);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.CodFiscalFurnizor = g, ref codFiscalFurnizor, isCodFiscalFurnizorValid, "", e => e);

            var (codInternFurnizor, isCodInternFurnizorValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.CodInternFurnizor);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.CodInternFurnizor = g, ref codInternFurnizor, isCodInternFurnizorValid, "", e => e);

            var (codExternFurnizor, isCodExternFurnizorValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.CodExternFurnizor);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.CodExternFurnizor = g, ref codExternFurnizor, isCodExternFurnizorValid, "", e => e);

            var (producator, isProducatorValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.Producator);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.Producator = g, ref producator, isProducatorValid, "", e => e);

            var (codFiscalProducator, isCodFiscalProducatorValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.CodFiscalProducator);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.CodFiscalProducator = g, ref codFiscalProducator, isCodFiscalProducatorValid, "", e => e);

            var (codInternProducator, isCodInternProducatorValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.CodInternProducator);
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.CodInternProducator = g, ref codInternProducator, isCodInternProducatorValid, "", e => e);

            var (codExternProducator, isCodExternProducatorValid) = GetValueIf(ViewModel.CurrentArticolDetaliat, e => e.CodExternProducator);
            // The supplier and producer groups follow the same fiscal, internal and external code
            // pattern, so a new field can be added by copying one pair of lines.
            ConditionalSetValue(ViewModel.CurrentArticolDetaliat, (e, g) => e.CodExternProducator = g, ref codExternProducator, isCodExternProducatorValid, "", e => e);
#pragma warning restore CS8603 // Possible null reference return.
        }
    }
}
