/*
 * Wires the cashings list page to its view model entirely through bindings set in code, where page
 * properties, the item template, the list source and the status bar text all resolve against
 * CashingsViewModel property names. Each list row gets its own IncasareCollectionItemView, whose
 * print and tap commands come from the page's view model while their parameter comes from the
 * row's own CODTrezor1.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms;
using RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates;
using RenteRio.InventoryMobile.UI.ViewModels.Cashing;

namespace RenteRio.InventoryMobile.UI.Views.Cashing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CashingsView : BaseContentPage,
    RenteRio.XamarinForms.UI.Interfaces.IHasCollectionView
    {
        public CashingsView()
        {
            // InitializeComponent has to run first, because it assigns the XAML-named elements
            // cvItems and statusBar that the later steps use.
            InitializeComponent();

            this.SetBinding(
                IsBusyProperty, nameof(CashingsViewModel.IsBusy));

            this.SetBinding(AddNewRecordCommandProperty, nameof(CashingsViewModel.AddNewRecordCommand));

            // Two-way, so a date range changed on the page is written back into the view model
            // instead of only being displayed.
            this.SetBinding(DateRangeProperty, nameof(CashingsViewModel.DateRange),
                     BindingMode.TwoWay);

            this.SetBinding(FilterParteneriCommandProperty, nameof(CashingsViewModel.FilterParteneriCommand));

            this.SetBinding(SelectedPartenerProperty, nameof(CashingsViewModel.SelectedPartener));

            // The factory builds a new view for each row, so every row holds its own bindings.
            cvItems.ItemTemplate = new DataTemplate(() =>
            {
                var view = new IncasareCollectionItemView();

                // Inside a row the binding context is the row item, so the relative source climbs
                // to the nearest ancestor whose binding context is a CashingsViewModel to reach
                // the page-level command.
                view.SetBinding(IncasareCollectionItemView.PrintCommandProperty,
                    new Binding(
                    path: nameof(CashingsViewModel.PrintCommand),
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext,
                           typeof(CashingsViewModel))));

                // With no source given, this path resolves against the row item, so the print
                // command receives that row's CODTrezor1.
                view.SetBinding(IncasareCollectionItemView.PrintCommandParameterProperty,
                    new Binding(
                    path: nameof(GroupedCashingItemViewModel.CODTrezor1)));

                view.SetBinding(SwipeableCollectionItemView.TapCommandProperty,
                    new Binding(
                    path: nameof(CashingsViewModel.OnItemSelectedCommand),
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext,
                           typeof(CashingsViewModel))));

                view.SetBinding(SwipeableCollectionItemView.TapCommandParameterProperty,
                    new Binding(
                    path: nameof(GroupedCashingItemViewModel.CODTrezor1)));

                return view;
            });

            cvItems.SetBinding(
                ItemsView.ItemsSourceProperty, nameof(CashingsViewModel.Items));

            // Placeholder numbers follow the Bindings order, not their place in the text: with
            // TotalCashings 5, TotalPOS 2 and UserName "op", the title reads "Inregistrari (5) op"
            // above "pe POS fiscal (2)".
            statusBar.SetBinding(
                StatusBarView.TitleProperty,
                new MultiBinding
                {
                    StringFormat = "Inregistrari ({0}) {2}\npe POS fiscal ({1})",
                    Bindings =
                    {
                        new Binding(nameof(CashingsViewModel.TotalCashings)),
                        new Binding(nameof(CashingsViewModel.TotalPOS)),
                        new Binding(nameof(CashingsViewModel.UserName)),
                    }
                });

            this.SetBinding(
                TitleProperty, nameof(CashingsViewModel.RecordsNumber));

            this.SetBinding(PrintCashingHistoryCommandProperty, nameof(CashingsViewModel.PrintCashingHistoryCommand));

            this.SetBinding(ShareCashingHistoryCommandProperty, nameof(CashingsViewModel.ShareCashingHistoryCommand));
            
            this.SetBinding(RefreshCommadProperty, nameof(CashingsViewModel.RefreshCommad));
        }
    }
}
