/*
 * Edits one article of a consumption voucher as a list of consumption lines, each with a quantity,
 * a delivery store and order details, and shows the summed quantity and its value at the article's
 * price. The constructor copies the article data into properties, wraps the given lines in an
 * observable collection and hooks its changes to CalculateTotals. Lines are added or edited
 * through BonDeConsumEditItemDialog and deleted by swipe, with totals recomputed after each
 * change. On closing, a delete needs confirmation and a save needs at least one line.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BonDeConsumItemDialog : BaseMessageDialog
    {
        #region Private Fields

        /// <summary>
        /// Used only to construct each BonDeConsumEditItemDialog opened from this dialog.
        /// </summary>
        private readonly INomenclatoareService _nomenclatoareService;
        
        #endregion

        #region Bindable properties

        /// <summary>
        /// Holds "-" until the constructor assigns the unit passed in.
        /// </summary>
        public static readonly BindableProperty UMProperty = BindableProperty.Create(nameof(UM), typeof(string), typeof(string), "-", BindingMode.OneWay);
        /// <summary>
        /// CodArticol and the three properties below are plain auto-properties, so later changes to
        /// them send no change notification to bindings.
        /// </summary>
        public int CodArticol { get; set; }
        public string CodInternArticol { get; set; }
        public string CodExternArticol { get; set; }
        public string ArticleName { get; set; }
        public string UM
        {
            get { return (string)GetValue(UMProperty); }
            set { SetValue(UMProperty, value); }
        }

        /// <summary>
        /// Recomputed by CalculateTotals as the sum of every line's Cantitate, and 0 when there are
        /// no lines.
        /// </summary>
        public static readonly BindableProperty CantitateTotalaProperty = BindableProperty.Create(nameof(CantitateTotala), typeof(decimal), typeof(decimal), 0m, BindingMode.OneWay);
        public decimal CantitateTotala
        {
            get { return (decimal)GetValue(CantitateTotalaProperty); }
            set { SetValue(CantitateTotalaProperty, value); }
        }

        /// <summary>
        /// Derived as CantitateTotala * Pret; for example, lines of 2 and 3.5 at a Pret of 10 give
        /// 5.5 and 55.
        /// </summary>
        public static readonly BindableProperty ValoareProperty = BindableProperty.Create(nameof(Valoare), typeof(decimal), typeof(decimal), 0m, BindingMode.OneWay);
        public decimal Valoare
        {
            get { return (decimal)GetValue(ValoareProperty); }
            set { SetValue(ValoareProperty, value); }
        }

        public static readonly BindableProperty PretProperty = BindableProperty.Create(nameof(Pret), typeof(decimal), typeof(decimal), 0m, BindingMode.OneWay);
        public decimal Pret
        {
            get { return (decimal)GetValue(PretProperty); }
            set { SetValue(PretProperty, value); }
        }

        /// <summary>
        /// Stored for display only; CalculateTotals does not use it.
        /// </summary>
        public static readonly BindableProperty TVAProperty = BindableProperty.Create(nameof(TVA), typeof(decimal?), typeof(decimal?), null, BindingMode.OneWay);
        public decimal? TVA
        {
            get { return (decimal?)GetValue(TVAProperty); }
            set { SetValue(TVAProperty, value); }
        }

        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(nameof(Items), typeof(ObservableCollection<BonDeConsumItemViewModel>), typeof(ObservableCollection<BonDeConsumItemViewModel>), null, BindingMode.OneWay);
        public ObservableCollection<BonDeConsumItemViewModel> Items
        {
            get { return (ObservableCollection<BonDeConsumItemViewModel>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        #endregion
        
        /// <summary>
        /// Passing no items yields an empty collection with both totals at 0, which lets the dialog
        /// open but blocks Save.
        /// </summary>
        public BonDeConsumItemDialog(INomenclatoareService nomenclatoareService, int codArticol, string codInternArticol, string codExternArticol, string articleName, string um, decimal pret, decimal? tva, 
            params BonDeConsumItemViewModel[] items) : base(DialogIcon.Stock,
                (DialogButton)(DialogButtonType.Default, "Salvează"), 
                (DialogButton)(DialogButtonType.Destructive, "Ștergere", Color.Red, Color.White),
                (DialogButton)(DialogButtonType.Cancel, "Renunță"))
        {
            InitializeComponent();
            _nomenclatoareService = nomenclatoareService;
            ArticleName = articleName;
            // The dialog's title shows the article name.
            Title = ArticleName;
            CodArticol = codArticol;
            CodInternArticol = codInternArticol;
            CodExternArticol = codExternArticol;
            UM = um;
            Pret = pret;
            TVA = tva;
            Items = new ObservableCollection<BonDeConsumItemViewModel>(items);
            // This fires only when lines are added, removed or replaced, not when a property of an
            // existing line changes.
            Items.CollectionChanged += Items_CollectionChanged;
            
            // Filling the collection through its constructor raises no CollectionChanged, so the
            // first totals are computed here.
            CalculateTotals();
        }
        
        #region Events

        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            CalculateTotals();
        }

        /// <summary>
        /// Sum over an empty collection returns 0, so both totals drop to 0 when no lines remain.
        /// </summary>
        private void CalculateTotals()
        {
            CantitateTotala = Items.Sum(x => x.Cantitate);
            Valoare = CantitateTotala * Pret;
        }
        
        #endregion

        #region Base Overrides

        /// <summary>
        /// Returns true to allow closing and false to refuse it; a Cancel press is never refused.
        /// </summary>
        protected override async Task<bool> OnClosing(DialogButtonType result)
        {
            try
            {
                if (result == DialogButtonType.Destructive)
                {
                    var deleteAnswer = await QuestionDialog.Show(Navigation, "Ștergere articol", "Sigur doriți să ștergeți acest articol din bonul de consum?", false, "Da", "Nu", "Renunță");
                    // "Nu" and "Renunță" are both treated as a refusal, so only "Da" closes with
                    // the delete result.
                    return deleteAnswer == DialogButtonType.Yes;
                }
                else
                {
                    // Save is refused when the list is missing or empty; the warning shows and
                    // false is returned.
                    if (result == DialogButtonType.Default && (Items == null || Items.Count == 0))
                    {
                        await InformationDialog.Show(Navigation, "Atenție!", "Trebuie să adăugați cel puțin o linie de consum pentru a putea salva articolul!", "Bine");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any error is passed to the app-wide handler, and closing is then refused.
                await App.ExceptionHandler(ex);
                return false;
            }
        }
        
        #endregion

        #region User Interaction

        /// <summary>
        /// Swipe-delete for one line; it asks for confirmation first and then enforces the same
        /// at-least-one-line rule as Save.
        /// </summary>
        private async void BonDeConsumItemCollectionItemView_OnDelete(object sender, BonDeConsumItemViewModel e)
        {
            try
            {
                var deleteAnswer = await QuestionDialog.Show(Navigation, "Ștergere articol", "Sigur doriți să ștergeți acest articol din bonul de consum?", false, "Da", "Nu", "Renunță");
                if (deleteAnswer != DialogButtonType.Yes)
                    return;

                // The check runs after confirmation, so the user confirms first and is then told
                // that the last line cannot be removed.
                if (Items.Count == 1)
                {
                    await InformationDialog.Show(Navigation, "Atenție!", "Trebuie să adăugați cel puțin o linie de consum pentru a putea salva articolul!", "Bine");
                    return;
                }

                // Removal raises CollectionChanged, which recomputes the totals.
                Items.Remove(e);
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
        }

        private async void BonDeConsumItemCollectionItemView_Tapped(object sender, EventArgs e)
        {
            try
            {
                // The tapped line is read from the BindingContext of the sending view, so the cast
                // assumes the sender is a SwipeableCollectionItemView.
                var item = (BonDeConsumItemViewModel)((SwipeableCollectionItemView)sender).BindingContext;
                // Only the quantity and delivery store are passed in; the order fields are not.
                var dlg = new BonDeConsumEditItemDialog(_nomenclatoareService, ArticleName, item.Cantitate, item.GestiuneDeLivrare, item.SimbolGestiuneDeLivrare);
                var result = await dlg.Show(Navigation, true);
                if (result == DialogButtonType.Default)
                {
                    // On Save, every field below takes the edit dialog's value, including order
                    // fields that the dialog did not receive from this line.
                    item.Cantitate = dlg.Quantity;
                    item.GestiuneDeLivrare = dlg.GestiuneLivrare;
                    item.SimbolGestiuneDeLivrare = dlg.SimbolGestiuneLivrare;
                    item.ArticolCmd = dlg.ArticolCmd;
                    item.DataComanda = dlg.DataComanda;
                    item.GestiuneComanda = dlg.GestiuneComanda;
                    item.SerieComanda = dlg.SerieComanda;
                    item.UMCmd = dlg.UMCmd;
                    item.NumarComanda = dlg.NumarComanda;
                    item.CodLinieCmd = dlg.CodLinieComanda;
                    // Changing properties of an existing line raises no CollectionChanged, so
                    // totals must be recomputed here.
                    CalculateTotals();
                }
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
        }

        private async void AddButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                // A new line starts with a quantity of 1 and an empty delivery store.
                var dlg = new BonDeConsumEditItemDialog(_nomenclatoareService, ArticleName, decimal.One, string.Empty, string.Empty);
                var result = await dlg.Show(Navigation, true);
                if (result == DialogButtonType.Default)
                {
                    // Adding raises CollectionChanged, which recomputes the totals before the
                    // explicit call below.
                    Items.Add(new BonDeConsumItemViewModel()
                    {
                        Cantitate = dlg.Quantity,
                        SimbolGestiuneDeLivrare = dlg.SimbolGestiuneLivrare,
                        GestiuneDeLivrare = dlg.GestiuneLivrare,
                        ArticolCmd = dlg.ArticolCmd,
                        DataComanda = dlg.DataComanda,
                        GestiuneComanda = dlg.GestiuneComanda,
                        SerieComanda = dlg.SerieComanda,
                        UMCmd = dlg.UMCmd,
                        NumarComanda = dlg.NumarComanda,
                        CodLinieCmd = dlg.CodLinieComanda
                    });
                    CalculateTotals();
                }
            }
            catch (Exception ex)
            {
                // If an error occurs before Add, the collection is left unchanged.
                await App.ExceptionHandler(ex);
            }
        }
        
        #endregion
    }
}
