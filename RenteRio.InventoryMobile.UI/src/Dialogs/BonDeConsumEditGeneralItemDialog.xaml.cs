/*
 * Shows an editor for one item: the article name as the title, an editable quantity and a delivery
 * warehouse chosen from a list. The selection command loads the current company's warehouses from
 * the nomenclature service, opens a GestiuniDialog with the current one preselected, and writes
 * the chosen name and symbol back into the bindable properties. Those two properties are the state
 * that the command and the closing check share. OnClosing blocks Save until both are filled and
 * the quantity is non-zero.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.InventoryMobile.Core.DataManager;
using System.Linq;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.Http;
using RenteRio.Mobitools.ApiClient.Abstractions;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BonDeConsumEditGeneralItemDialog : BaseMessageDialog
    {
        /// <summary>
        /// Set once in the constructor and read only by the warehouse selection command.
        /// </summary>
        INomenclatoareService _nomenclatoareService;

        public static readonly BindableProperty SelectGestiuneLivrareCommandProperty =
            BindableProperty.Create(nameof(SelectGestiuneLivrareCommand), typeof(ICommand), typeof(ICommand), default(ICommand), BindingMode.OneWay);

        public ICommand SelectGestiuneLivrareCommand
        {
            get { return (ICommand)GetValue(SelectGestiuneLivrareCommandProperty); }
            set { SetValue(SelectGestiuneLivrareCommandProperty, value); }
        }

        public static readonly BindableProperty QuantityProperty =
            BindableProperty.Create(nameof(Quantity), typeof(decimal), typeof(decimal), default(decimal), BindingMode.OneWay);

        public decimal Quantity
        {
            get { return (decimal)GetValue(QuantityProperty); }
            set { SetValue(QuantityProperty, value); }
        }

        public static readonly BindableProperty GestiuneLivrareProperty =
            BindableProperty.Create(nameof(GestiuneLivrare), typeof(string), typeof(string), default(string), BindingMode.OneWay);

        /// <summary>
        /// Clearing the name through this CLR setter also clears the symbol, so the Save check sees
        /// no warehouse; writes that go straight to the BindableProperty skip this rule.
        /// </summary>
        public string GestiuneLivrare
        {
            get { return (string)GetValue(GestiuneLivrareProperty); }
            set
            {
                SetValue(GestiuneLivrareProperty, value);
                if (string.IsNullOrWhiteSpace(value))
                {
                    SimbolGestiuneLivrare = null;
                }
            }
        }

        public static readonly BindableProperty SimbolGestiuneLivrareProperty =
            BindableProperty.Create(nameof(SimbolGestiuneLivrare), typeof(string), typeof(string), default(string), BindingMode.OneWay);

        public string SimbolGestiuneLivrare
        {
            get { return (string)GetValue(SimbolGestiuneLivrareProperty); }
            set { SetValue(SimbolGestiuneLivrareProperty, value); }
        }

        /// <summary>
        /// GestiuneLivrare is assigned before SimbolGestiuneLivrare, so the passed symbol always
        /// wins: with gestLiv "" and simbolGestLiv "X", the setter clears the symbol, then it is
        /// set back to "X".
        /// </summary>
        public BonDeConsumEditGeneralItemDialog(INomenclatoareService nomenclatoareService, string articleName, decimal quantity, string gestLiv, string simbolGestLiv) : base(DialogIcon.Question, (DialogButtonType.Save, "Salvează"), (DialogButtonType.Cancel, "Renunță"))
        {
            InitializeComponent();

            SelectGestiuneLivrareCommand = new BaseCommand(ExecuteSelectGestiuneLivrareCommand);

            Title = articleName;
            Quantity = quantity;
            GestiuneLivrare = gestLiv;
            SimbolGestiuneLivrare = simbolGestLiv;
            _nomenclatoareService = nomenclatoareService;
        }

        /// <summary>
        /// async void because it runs as a command callback; every failure is caught below and
        /// passed to App.ExceptionHandler, since nothing awaits this method.
        /// </summary>
        async void ExecuteSelectGestiuneLivrareCommand(object obj)
        {
            try
            {
                //Incărcăm gestiunile
                HttpResponseMessage<GestiuniResponse> gestiuniServResult = await _nomenclatoareService.Gestiuni(DataSource.Instance.CurrentWMFirma.Cod);
                // Checked in two stages: the HTTP status first, then the Success flag in the
                // payload, each raising its own message.
                if (!gestiuniServResult.IsSuccessStatusCode)
                {
                    throw new Exception(gestiuniServResult.StatusMessage);
                }
                if (!gestiuniServResult.Data.Success)
                {
                    throw new Exception(gestiuniServResult.Data.ErrorMessage);
                }
                //Găsim id-gestiunii pe baza simbolului
                int? currentGestiuneId = null;
                if (!string.IsNullOrWhiteSpace(SimbolGestiuneLivrare))
                {
                    // Matches by symbol and takes the first hit; with no match or a blank symbol,
                    // currentGestiuneId stays null and is passed to the dialog as null.
                    currentGestiuneId = gestiuniServResult.Data.Gestiuni.Where(X => X.Simbol == SimbolGestiuneLivrare).FirstOrDefault()?.Cod;
                }
                GestiuniDialog dlg = new GestiuniDialog(gestiuniServResult.Data.Gestiuni, currentGestiuneId, "Gestiunea de livrare");
                if (await dlg.Show(Application.Current.MainPage.Navigation, true) == DialogButtonType.Ok)
                {
                    // OK with no selection, or with an item that is not a WMGestiune, leaves the
                    // current warehouse unchanged.
                    if (dlg.SelectedItem == default) return;
                    WMGestiune g = dlg.SelectedItem as WMGestiune;
                    if (g != default)
                    {
                        // Name and symbol are set together so they always describe the same
                        // warehouse.
                        GestiuneLivrare = g.Denumire;
                        SimbolGestiuneLivrare = g.Simbol;
                    }
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
        }

        /// <summary>
        /// Returning false keeps the dialog open; any button other than Save closes it without
        /// checks.
        /// </summary>
        protected override async Task<bool> OnClosing(DialogButtonType result)
        {
            try
            {
                if (result == DialogButtonType.Save)
                {
                    if (string.IsNullOrWhiteSpace(SimbolGestiuneLivrare) || string.IsNullOrWhiteSpace(GestiuneLivrare))
                    {
                        await InformationDialog.Show(Navigation, "Atenție!", "Trebuie să selectați gestiunea de livrare pentru a putea salva articolul!", "Bine");
                        return false;
                    }
                    // Only exactly zero is rejected; negative quantities pass.
                    if (Quantity == 0)
                    {
                        await InformationDialog.Show(Navigation, "Atenție!", "Cantitatea trebuie să fie diferită de zero pentru a putea salva articolul!", "Bine");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // An error during validation keeps the dialog open rather than closing with
                // unchecked data.
                await App.ExceptionHandler(e);
                return false;
            }
        }
    }
}
