/*
 * Lets the user edit one article's quantity and choose its GestiuneLivrare in a modal dialog. The
 * constructor seeds the bindable properties from caller values. The select command loads the
 * current firm's Gestiuni through the service, opens GestiuniDialog on the entry whose Simbol
 * matches, and writes the chosen name and symbol back. OnClosing refuses Save until both name and
 * symbol are set and the quantity is nonzero. Errors in either path go to App.ExceptionHandler.
 */
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.XamarinForms;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.Essentials.Commands;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BonDeConsumEditItemDialog : BaseMessageDialog
    {
        /// <summary>
        /// Every property here binds TwoWay, so edits made in the XAML controls flow back into
        /// these values.
        /// </summary>
        public static readonly BindableProperty SelectGestiuneLivrareCommandProperty =
        BindableProperty.Create(nameof(SelectGestiuneLivrareCommand), typeof(ICommand), typeof(ICommand), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty QuantityProperty =
            BindableProperty.Create(nameof(Quantity), typeof(decimal), typeof(decimal), decimal.Zero, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty GestiuneLivrareProperty =
           BindableProperty.Create(nameof(GestiuneLivrare), typeof(string), typeof(string), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty SimbolGestiuneLivrareProperty =
            BindableProperty.Create(nameof(SimbolGestiuneLivrare), typeof(string), typeof(string), null, BindingMode.TwoWay, null, null, null, null, null);

        private INomenclatoareService _nomenclatoareService;

        public ICommand SelectGestiuneLivrareCommand
        {
            get => (ICommand)GetValue(SelectGestiuneLivrareCommandProperty);
            set => SetValue(SelectGestiuneLivrareCommandProperty, value);
        }

        public decimal Quantity
        {
            get => (decimal)GetValue(QuantityProperty);
            set => SetValue(QuantityProperty, value);
        }

        public string GestiuneLivrare
        {
            get => (string)GetValue(GestiuneLivrareProperty);
            set
            {
                // The symbol is cleared only when this setter runs from code. A binding writes
                // through SetValue and skips this step.
                SetValue(GestiuneLivrareProperty, value);
                if (string.IsNullOrWhiteSpace(value))
                {
                    SimbolGestiuneLivrare = null;
                }
            }
        }

        public string SimbolGestiuneLivrare
        {
            get => (string)GetValue(SimbolGestiuneLivrareProperty);
            set => SetValue(SimbolGestiuneLivrareProperty, value);
        }

        public BonDeConsumEditItemDialog(
            INomenclatoareService nomenclatoareService,
            string articleName,
            decimal quantity,
            string gestLiv, string simbolGestLiv)
            : base(DialogIcon.Question, (DialogButton)(DialogButtonType.Save, "Salvează"),
                (DialogButton)(DialogButtonType.Cancel, "Renunță"))
        {
            InitializeComponent();

            // The command is wired up here, so the XAML can bind to it once the dialog is built.
            SelectGestiuneLivrareCommand = new BaseCommand(ExecuteSelectGestiuneLivrareCommand);
            this.Title = articleName;
            Quantity = quantity;
            // The name is set before the symbol because its setter may clear the symbol. With
            // gestLiv null and simbolGestLiv "X", the symbol still ends up as "X".
            GestiuneLivrare = gestLiv;
            this.SimbolGestiuneLivrare = simbolGestLiv;
            _nomenclatoareService = nomenclatoareService;
        }

        /// <summary>
        /// This handler is async void, so nothing can await it. Any failure must be caught inside,
        /// or it would escape unhandled.
        /// </summary>
        private async void ExecuteSelectGestiuneLivrareCommand(object obj)
        {
            try
            {
                var res = await _nomenclatoareService.Gestiuni(DataSource.Instance.CurrentWMFirma.Cod);
                // There are two failure levels: an HTTP status failure and a payload whose Success
                // flag is false. Both are turned into exceptions for the catch below.
                if (!res.IsSuccessStatusCode) throw new Exception(res.StatusMessage);
                if (!res.Data.Success) throw new Exception(res.Data.ErrorMessage);

                // selectedId stays null when the symbol is blank or has no exact, case-sensitive
                // match. The picker then opens with nothing preselected.
                int? selectedId = null;
                if (!string.IsNullOrWhiteSpace(SimbolGestiuneLivrare))
                {
                    var currentGestiune = res.Data.Gestiuni.Where(X => X.Simbol == SimbolGestiuneLivrare).FirstOrDefault();
                    if (currentGestiune != null)
                    {
                        selectedId = currentGestiune.Cod;
                    }
                }
                
                var dlg = new GestiuniDialog(res.Data.Gestiuni, selectedId, "Gestiunea de livrare");
                // Only an Ok result applies the choice. Any other button leaves both current
                // values untouched.
                if (await dlg.Show(App.Current.MainPage.Navigation, true) == DialogButtonType.Ok)
                {
                    if (dlg.SelectedItem != null)
                    {
                        // A selection that is not a WMGestiune is ignored without a message.
                        var gst = dlg.SelectedItem as WMGestiune;
                        if (gst != null)
                        {
                            // The name is assigned before the symbol, so the name setter cannot
                            // wipe the newly chosen symbol.
                            GestiuneLivrare = gst.Denumire;
                            SimbolGestiuneLivrare = gst.Simbol;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
        }

        /// <summary>
        /// Returning false keeps the dialog open. Only a Save result is validated, and every other
        /// button closes at once.
        /// </summary>
        protected override async Task<bool> OnClosing(DialogButtonType result)
        {
            try
            {
                if (result == DialogButtonType.Save)
                {
                    if(string.IsNullOrWhiteSpace(SimbolGestiuneLivrare) || string.IsNullOrWhiteSpace(GestiuneLivrare))
                    {
                        await InformationDialog.Show(this.Navigation, "Atenție!", "Trebuie să selectați gestiunea de livrare pentru a putea salva articolul!", "Bine");
                        return false;
                    }

                    // Only an exact zero is rejected, so negative quantities pass.
                    if(Quantity == decimal.Zero)
                    {
                        await InformationDialog.Show(this.Navigation, "Atenție!", "Cantitatea trebuie să fie diferită de zero pentru a putea salva articolul!", "Bine");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // If an exception occurs during validation, the dialog stays open instead of
                // closing with unchecked values.
                await App.ExceptionHandler(e);
                return false;
            }
        }
    }
}
