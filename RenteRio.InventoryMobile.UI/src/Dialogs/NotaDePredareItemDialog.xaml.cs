/*
 * Holds the lines of one article in a handover note and keeps two derived totals current: total
 * quantity is the sum of the lines' Cantitate, and value is that sum times Pret. Totals are
 * recalculated after construction, after any add or remove in Items, and after a line is edited in
 * place. Adding and editing go through NotaDePredareEditItemDialog, whose fields are copied onto a
 * line only when that dialog returns Salvează. Deleting a line asks for confirmation. OnClosing
 * then decides whether the chosen button may close the dialog.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RenteRio.InventoryMobile.UI.ViewModels.Incoming;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NotaDePredareItemDialog : BaseMessageDialog
{
    /// <summary>
    /// Shows "-" as the unit until the constructor sets one.
    /// </summary>
    public static readonly BindableProperty UMProperty = BindableProperty.Create(
        nameof(UM),
        typeof(string),
        typeof(string),
        "-");

    public static readonly BindableProperty CantitateTotalaProperty = BindableProperty.Create(
        nameof(CantitateTotala),
        typeof(decimal),
        typeof(decimal),
        decimal.Zero);

    public static readonly BindableProperty ValoareProperty = BindableProperty.Create(
        nameof(Valoare),
        typeof(decimal),
        typeof(decimal),
        decimal.Zero);

    public static readonly BindableProperty PretProperty = BindableProperty.Create(
        nameof(Pret),
        typeof(decimal),
        typeof(decimal),
        decimal.Zero);
        
    /// <summary>
    /// Nullable, so an article can carry no TVA. The default is null.
    /// </summary>
    public static readonly BindableProperty TVAProperty = BindableProperty.Create(
        nameof(TVA),
        typeof(decimal?),
        typeof(decimal?),
        null);

    /// <summary>
    /// Null until the constructor builds the collection from the items array it is given.
    /// </summary>
    public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
        nameof(Items),
        typeof(ObservableCollection<NotaDePredareReadOnlyItemViewModel>),
        typeof(ObservableCollection<NotaDePredareReadOnlyItemViewModel>),
        null);

    public int CodArticol { get; set; }
    public string CodInternArticol { get; set; }
    public string CodExternArticol { get; set; }
    public string ArticleName { get; set; }

    public string UM
    {
        get => (string)GetValue(UMProperty);
        set => SetValue(UMProperty, value);
    }

    public decimal CantitateTotala
    {
        get => (decimal)GetValue(CantitateTotalaProperty);
        set => SetValue(CantitateTotalaProperty, value);
    }

    public decimal Valoare
    {
        get => (decimal)GetValue(ValoareProperty);
        set => SetValue(ValoareProperty, value);
    }

    public decimal Pret
    {
        get => (decimal)GetValue(PretProperty);
        set => SetValue(PretProperty, value);
    }
    
    public decimal? TVA
    {
        get => (decimal?)GetValue(TVAProperty);
        set => SetValue(TVAProperty, value);
    }

    public ObservableCollection<NotaDePredareReadOnlyItemViewModel> Items
    {
        get => (ObservableCollection<NotaDePredareReadOnlyItemViewModel>)GetValue(ItemsProperty);
        set => SetValue(ItemsProperty, value);
    }

    public NotaDePredareItemDialog(
        int codArticol,
        string codInternArticol,
        string codExternArticol,
        string articleName,
        string um,
        decimal pret,
        decimal? tva,
        NotaDePredareReadOnlyItemViewModel[] items) : base(
        DialogIcon.Success,
        new DialogButton[]
        {
            (DialogButtonType.Salvează, "Salvează"),
            (DialogButtonType.Ștergere, "Ștergere", Color.Red, Color.White),
            (DialogButtonType.Renunță, "Renunță")
        })
    {
        InitializeComponent();

        ArticleName = articleName;
        Title = ArticleName;
        CodArticol = codArticol;
        CodInternArticol = codInternArticol;
        CodExternArticol = codExternArticol;
        UM = um;
        Pret = pret;
        TVA = tva;
        // Copies the array into an observable collection, so that adds and removes raise
        // CollectionChanged.
        Items = new ObservableCollection<NotaDePredareReadOnlyItemViewModel>(items);
        // Subscribing keeps the totals current when lines are added or removed. It does not fire
        // when a line's own properties change, which is why the tap handler recalculates itself.
        Items.CollectionChanged += Items_CollectionChanged;
        
        // The lines passed in raise no CollectionChanged event, so the totals are computed once
        // here. For example, lines of 2 and 3.5 with Pret 10 give CantitateTotala 5.5 and Valoare
        // 55.
        CalculateTotals();
    }

    private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        CalculateTotals();
    }

    /// <summary>
    /// An empty list gives 0 for both totals. TVA plays no part in the value.
    /// </summary>
    private void CalculateTotals()
    {
        CantitateTotala = Items.Sum(x => x.Cantitate);
        Valoare = CantitateTotala * Pret;
    }

    /// <summary>
    /// Returns true to let the close go ahead. Ștergere goes ahead only after a "Da" answer.
    /// Salvează is refused while there are no lines. Renunță always goes ahead. Any exception is
    /// passed to App.ExceptionHandler and the dialog stays open.
    /// </summary>
    protected override async System.Threading.Tasks.Task<bool> OnClosing(DialogButtonType result)
    {
        try
        {
            if (result == DialogButtonType.Ștergere)
            {
                var dlgResult = await QuestionDialog.Show(Navigation, "Ștergere articol",
                    $"Sigur doriți să ștergeți acest articol din nota de predare?", false, "Da", "Nu", "Renunță");

                if (dlgResult != DialogButtonType.Da)
                {
                    return false;
                }
            }
            else if (result == DialogButtonType.Salvează && (Items == null || Items.Count == 0))
            {
                await InformationDialog.Show(Navigation, "Atenție!", "Trebuie să adăugați cel puțin o linie pentru a putea salva articolul!", "Bine");
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            await App.ExceptionHandler(ex);
            return false;
        }
    }

    /// <summary>
    /// Removes one line after confirmation, but refuses to remove the last remaining line. This
    /// keeps the at-least-one-line rule that OnClosing enforces for Salvează.
    /// </summary>
    private async void NotaDePredareItemCollectionItemView_OnDelete(object sender, NotaDePredareReadOnlyItemViewModel e)
    {
        try
        {
            var dlgResult = await QuestionDialog.Show(Navigation, "Ștergere articol",
                $"Sigur doriți să ștergeți acest articol din nota de predare?", false, "Da", "Nu", "Renunță");

            if (dlgResult != DialogButtonType.Da)
            {
                return;
            }

            if (Items.Count == 1)
            {
                await InformationDialog.Show(Navigation, "Atenție!", "Trebuie să adăugați cel puțin o linie pentru a putea salva articolul!", "Bine");
                return;
            }

            // Removal raises CollectionChanged, which recalculates the totals.
            Items.Remove(e);
        }
        catch (Exception ex)
        {
            await App.ExceptionHandler(ex);
        }
    }

    private async void NotaDePredareItemCollectionItemView_Tapped(object sender, EventArgs e)
    {
        try
        {
            // The tapped row's BindingContext is the line's view model, so the edits below change
            // that line object directly.
            var itemBindingContext = (NotaDePredareReadOnlyItemViewModel)((SwipeableCollectionItemView)sender).BindingContext;
            // Opens the edit dialog with the line's current quantity already filled in.
            var dlg = new NotaDePredareEditItemDialog(ArticleName, itemBindingContext.Cantitate);
            var dlgResult = await dlg.Show(Navigation, true);

            if (dlgResult == DialogButtonType.Salvează)
            {
                itemBindingContext.Cantitate = dlg.Quantity;
                itemBindingContext.ArticolCmd = dlg.ArticolCmd;
                itemBindingContext.DataComanda = dlg.DataComanda;
                itemBindingContext.GestiuneComanda = dlg.GestiuneComanda;
                itemBindingContext.SerieComanda = dlg.SerieComanda;
                itemBindingContext.UMCmd = dlg.UMCmd;
                itemBindingContext.NumarComanda = dlg.NumarComanda;
                itemBindingContext.CodLinieCmd = dlg.CodLinieComanda;
                // Changing properties on an existing line does not raise CollectionChanged, so
                // without this call the totals would stay stale.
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
            // A new line starts with a suggested quantity of 1.
            var dlg = new NotaDePredareEditItemDialog(ArticleName, 1m);
            var dlgResult = await dlg.Show(Navigation, true);
            if (dlgResult == DialogButtonType.Salvează)
            {
                // Takes the quantity and the order link fields (article, date, store, series,
                // unit, number and line code) from the edit dialog. Adding the line raises
                // CollectionChanged.
                Items.Add(new NotaDePredareReadOnlyItemViewModel
                {
                    Cantitate = dlg.Quantity,
                    ArticolCmd = dlg.ArticolCmd,
                    DataComanda = dlg.DataComanda,
                    GestiuneComanda = dlg.GestiuneComanda,
                    SerieComanda = dlg.SerieComanda,
                    UMCmd = dlg.UMCmd,
                    NumarComanda = dlg.NumarComanda,
                    CodLinieCmd = dlg.CodLinieComanda,
                });
                CalculateTotals();
            }
        }
        catch (Exception ex)
        {
            await App.ExceptionHandler(ex);
        }
    }
}
