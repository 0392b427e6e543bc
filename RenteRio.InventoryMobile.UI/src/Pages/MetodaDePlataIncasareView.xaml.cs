/*
 * Shows a dialog for confirming a collected amount, with save and cancel buttons, a currency
 * label, a payment method that toggles between Cash and POS, and an optional collection date. The
 * constructor fills the bindable properties the XAML binds to and wires up the toggle command.
 * Setting MetodaDePlata through its property also rewrites DescMetodaDePlata, so the shown label
 * follows each toggle. The amount entry takes focus when the page appears and selects all its text
 * on focus. Pressing its completion key closes the dialog with the Ok result.
 */
using RenteRio.Essentials.Commands;
using RenteRio.InventoryMobile.Core.Enums;
using RenteRio.XamarinForms;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MetodaDePlataIncasareView : BaseMessageDialog
    {
        /// <summary>
        /// Nullable date. It stays null unless the constructor fills it because date editing is
        /// allowed.
        /// </summary>
        public static readonly BindableProperty DataIncasareProperty =
            BindableProperty.Create("DataIncasare", typeof(DateTime?), typeof(DateTime?));

        public static readonly BindableProperty ShowModificareDataProperty =
            BindableProperty.Create("ShowModificareData", typeof(bool), typeof(bool), defaultValue: false);

        public static readonly BindableProperty SelectMetodaDePlataCommandProperty =
            BindableProperty.Create("SelectMetodaDePlataCommand", typeof(ICommand), typeof(ICommand));

        public static readonly BindableProperty ValoareProperty =
            BindableProperty.Create("Valoare", typeof(decimal), typeof(decimal), defaultValue: 0m);

        public static readonly BindableProperty MetodaDePlataProperty =
            BindableProperty.Create("MetodaDePlata", typeof(MetodaDePlata), typeof(MetodaDePlata));

        public static readonly BindableProperty DescMetodaDePlataProperty =
            BindableProperty.Create("DescMetodaDePlata", typeof(string), typeof(string));


        public DateTime? DataIncasare
        {
            get => (DateTime?)GetValue(DataIncasareProperty);
            set => SetValue(DataIncasareProperty, value);
        }

        public bool ShowModificareData
        {
            get => (bool)GetValue(ShowModificareDataProperty);
            set => SetValue(ShowModificareDataProperty, value);
        }

        public ICommand SelectMetodaDePlataCommand
        {
            get => (ICommand)GetValue(SelectMetodaDePlataCommandProperty);
            set => SetValue(SelectMetodaDePlataCommandProperty, value);
        }

        public decimal Valoare
        {
            get => (decimal)GetValue(ValoareProperty);
            set => SetValue(ValoareProperty, value);
        }

        public MetodaDePlata MetodaDePlata
        {
            get => (MetodaDePlata)GetValue(MetodaDePlataProperty);
            set
            {
                SetValue(MetodaDePlataProperty, value);
                // Any value other than Cash, POS included, gets the "POS" label. The label is
                // refreshed only through this setter, so writing MetodaDePlataProperty directly
                // with SetValue or a binding leaves DescMetodaDePlata unchanged.
                DescMetodaDePlata = value == MetodaDePlata.Cash ? "Numerar" : "POS";
            }
        }

        public string DescMetodaDePlata
        {
            get => (string)GetValue(DescMetodaDePlataProperty);
            set => SetValue(DescMetodaDePlataProperty, value);
        }


        public MetodaDePlataIncasareView(string title, decimal valoare, bool canModifyDate,
            MetodaDePlata defaultMetodaDePlata, string moneda)
            : base(DialogIcon.Question, (DialogButtonType.Ok, "Salvează"),
                  (DialogButtonType.Cancel, "Renunță"))
        {
            InitializeComponent();

            CanGoBack = true;

            Title = title;
            lbMoneda.Text = moneda;

            Valoare = valoare;
            // Assigned through the property so that DescMetodaDePlata is set from the start,
            // before any toggle.
            MetodaDePlata = defaultMetodaDePlata;
            ShowModificareData = canModifyDate;
            if (ShowModificareData)
            {
                // Starts at the current local time. When the date cannot be changed, the property
                // keeps its null default.
                DataIncasare = DateTime.Now;
            }

            SelectMetodaDePlataCommand = new BaseCommand(ExecuteSelectMetodaDePlataCommand);
        }

        private void ExecuteSelectMetodaDePlataCommand(object obj)
        {
            // Two-state toggle: POS becomes Cash, and Cash or any other value becomes POS. Each
            // switch goes through the setter, so the label updates too.
            if (MetodaDePlata == MetodaDePlata.POS)
            {
                MetodaDePlata = MetodaDePlata.Cash;
            }
            else
            {
                MetodaDePlata = MetodaDePlata.POS;
            }
        }

        protected override async Task<bool> OnClosing(DialogButtonType result)
        {
            return await base.OnClosing(result);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Focus goes to the amount entry so typing can start at once. Its Focused handler then
            // selects the existing text.
            txtCantitate.Focus();
        }

        void txtCantitate_Completed(object sender, System.EventArgs e)
        {
            // Pressing the completion key acts like the save button and closes the dialog with Ok.
            SetResult(DialogButtonType.Ok);
        }

        private void txtCantitate_Focused(object sender, FocusEventArgs e)
        {
            if (sender is Entry entry)
            {
                // A cursor at 0 with a selection of the full length selects all the text, so the
                // first keystroke replaces the prefilled amount, e.g. typing "150" over "0".
                entry.CursorPosition = 0;
                entry.SelectionLength = entry.Text.Length;
            }
        }

        protected override void OnDisappearing()
        {
            // Focus is dropped before the base handling, so the entry no longer holds it once the
            // page has gone.
            txtCantitate?.Unfocus();

            base.OnDisappearing();
        }
    }
}
