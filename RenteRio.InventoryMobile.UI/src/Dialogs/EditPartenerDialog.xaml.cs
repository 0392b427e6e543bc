/*
 * Collects the fields for a new business partner, lets the user pick a locality in a separate
 * dialog, and on Save checks the input, sends the partner with one address to the nomenclature
 * service and keeps the partner the service returns. The locality command stores code, name and
 * county symbol in private fields that the closing handler later reads, so a locality must be
 * picked before Save can succeed. Each text and number property is a bindable property for the
 * XAML form, and the closing handler copies them into the outgoing partner and address objects.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.InventoryMobile.Core.DataManager;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Adrese;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditPartenerDialog
    {
        /// <summary>
        /// Set once in the constructor and used twice: to open the locality picker and to send the
        /// save request.
        /// </summary>
        INomenclatoareService _nomenclatoareService;
        /// <summary>
        /// Null until Save is pressed and the checks pass. It is given the locally built partner
        /// before the request is sent, so after a failed request it still holds that object, and
        /// after a successful one it holds the partner returned by the service.
        /// </summary>
        public WMPartener Item { get; private set; }
        #region SelectLocalitateCommand

        /// <summary>
        /// Bound from the XAML and assigned in the constructor, so the form's locality button runs
        /// ExecuteSelectLocalitateCommand.
        /// </summary>
        public static readonly BindableProperty SelectLocalitateCommandProperty =
            BindableProperty.Create(nameof(SelectLocalitateCommand), typeof(ICommand), typeof(ICommand));

        public ICommand SelectLocalitateCommand
        {
            get { return (ICommand)GetValue(SelectLocalitateCommandProperty); }
            set { SetValue(SelectLocalitateCommandProperty, value); }
        }
        #endregion

        #region CodIntern

        public static readonly BindableProperty CodInternProperty =
            BindableProperty.Create(nameof(CodIntern), typeof(string), typeof(string));

        public string CodIntern
        {
            get { return (string)GetValue(CodInternProperty); }
            // Clearing the internal code to null, empty or whitespace also clears CodExtern.
            // Bindings write through SetValue directly, so this only happens when code assigns the
            // CLR property.
            set
            {
                SetValue(CodInternProperty, value);
                if (string.IsNullOrWhiteSpace(value))
                {
                    CodExtern = null;
                }
            }
        }
        #endregion

        #region Company

        /// <summary>
        /// Defaults to true, but the constructor overwrites it from the settings. When true the
        /// partner is sent with PersoanaFizica false and CUI/CNP becomes required.
        /// </summary>
        public static readonly BindableProperty CompanyProperty =
            BindableProperty.Create(nameof(Company), typeof(bool), typeof(bool), true);

        public bool Company
        {
            get { return (bool)GetValue(CompanyProperty); }
            set
            {
                SetValue(CompanyProperty, value);
            }
        }
        #endregion

        #region Bloc

        public static readonly BindableProperty BlocProperty =
            BindableProperty.Create(nameof(Bloc), typeof(string), typeof(string));

        public string Bloc
        {
            get { return (string)GetValue(BlocProperty); }
            set { SetValue(BlocProperty, value); }
        }
        #endregion

        #region Scara

        public static readonly BindableProperty ScaraProperty =
            BindableProperty.Create(nameof(Scara), typeof(string), typeof(string));

        public string Scara
        {
            get { return (string)GetValue(ScaraProperty); }
            set { SetValue(ScaraProperty, value); }
        }
        #endregion

        #region Numar

        public static readonly BindableProperty NumarProperty =
            BindableProperty.Create(nameof(Numar), typeof(string), typeof(string));

        public string Numar
        {
            get { return (string)GetValue(NumarProperty); }
            set { SetValue(NumarProperty, value); }
        }
        #endregion

        #region Email

        public static readonly BindableProperty EmailProperty =
            BindableProperty.Create(nameof(Email), typeof(string), typeof(string));

        public string Email
        {
            get { return (string)GetValue(EmailProperty); }
            set { SetValue(EmailProperty, value); }
        }
        #endregion

        #region Telefon

        public static readonly BindableProperty TelefonProperty =
            BindableProperty.Create(nameof(Telefon), typeof(string), typeof(string));

        public string Telefon
        {
            get { return (string)GetValue(TelefonProperty); }
            set { SetValue(TelefonProperty, value); }
        }
        #endregion

        #region CUICNP

        public static readonly BindableProperty CUICNPProperty =
            BindableProperty.Create(nameof(CUICNP), typeof(string), typeof(string));

        public string CUICNP
        {
            get { return (string)GetValue(CUICNPProperty); }
            set { SetValue(CUICNPProperty, value); }
        }
        #endregion

        #region RegCom

        public static readonly BindableProperty RegComProperty =
            BindableProperty.Create(nameof(RegCom), typeof(string), typeof(string));

        public string RegCom
        {
            get { return (string)GetValue(RegComProperty); }
            set { SetValue(RegComProperty, value); }
        }
        #endregion

        #region Denumire

        public static readonly BindableProperty DenumireProperty =
            BindableProperty.Create(nameof(Denumire), typeof(string), typeof(string));

        public string Denumire
        {
            get { return (string)GetValue(DenumireProperty); }
            set { SetValue(DenumireProperty, value); }
        }
        #endregion

        #region Strada

        public static readonly BindableProperty StradaProperty =
            BindableProperty.Create(nameof(Strada), typeof(string), typeof(string));

        public string Strada
        {
            get { return (string)GetValue(StradaProperty); }
            set { SetValue(StradaProperty, value); }
        }
        #endregion

        #region CodExtern

        public static readonly BindableProperty CodExternProperty =
            BindableProperty.Create(nameof(CodExtern), typeof(string), typeof(string));

        public string CodExtern
        {
            get { return (string)GetValue(CodExternProperty); }
            set { SetValue(CodExternProperty, value); }
        }
        #endregion

        #region DescLocalitate

        public static readonly BindableProperty DescLocalitateProperty =
            BindableProperty.Create(nameof(DescLocalitate), typeof(string), typeof(string));

        public string DescLocalitate
        {
            get { return (string)GetValue(DescLocalitateProperty); }
            set { SetValue(DescLocalitateProperty, value); }
        }
        #endregion

        #region Etaj

        /// <summary>
        /// Kept as a nullable int in the form but sent as a string in the address, so null stays
        /// null and 3 becomes "3".
        /// </summary>
        public static readonly BindableProperty EtajProperty =
            BindableProperty.Create(nameof(Etaj), typeof(int?), typeof(int?));

        public int? Etaj
        {
            get { return (int?)GetValue(EtajProperty); }
            set { SetValue(EtajProperty, value); }
        }
        #endregion

        #region Apartament

        /// <summary>
        /// Converted the same way as Etaj when the address is built.
        /// </summary>
        public static readonly BindableProperty ApartamentProperty =
            BindableProperty.Create(nameof(Apartament), typeof(int?), typeof(int?));

        public int? Apartament
        {
            get { return (int?)GetValue(ApartamentProperty); }
            set { SetValue(ApartamentProperty, value); }
        }
        #endregion

        /// <summary>
        /// Filled only by the locality command. A null _codLocalitate means no locality has been
        /// picked, which OnClosing checks first, so the later (int) cast on it cannot throw.
        /// </summary>
        int? _codLocalitate;
        string _localitate;
        string _simbolJudet;

        /// <summary>
        /// Passes the question icon and exactly two buttons, Save and Cancel, to the base dialog.
        /// Their results come back to OnClosing.
        /// </summary>
        public EditPartenerDialog(INomenclatoareService nomenclatoareService) : base(
            RenteRio.XamarinForms.DialogIcon.Question,
            new RenteRio.XamarinForms.DialogButton[]
            {
                (RenteRio.XamarinForms.DialogButtonType.Save, "Salvează"),
                (RenteRio.XamarinForms.DialogButtonType.Cancel, "Renunță")
            })
        {
            InitializeComponent();
            // The command is created before the service field is set, but it only reads that field
            // when it runs, and that is after construction.
            SelectLocalitateCommand = new BaseCommand(ExecuteSelectLocalitateCommand);
            Title = "Partener nou";
            _nomenclatoareService = nomenclatoareService;
            // The settings flag says whether new partners default to private persons, so Company
            // is its inverse.
            Company = !App.SettingsFirmaService.DefaultAdaugarePartenerPersoanaFizica;
        }

        /// <summary>
        /// Declared async void as a command handler, so any exception is caught here and passed to
        /// App.ExceptionHandler instead of escaping to the caller.
        /// </summary>
        async void ExecuteSelectLocalitateCommand(object obj)
        {
            try
            {
                var dlg = new LocalitatiDialog(_nomenclatoareService);
                // Only an Ok result with a selected item changes anything. Cancelling keeps
                // whatever locality was picked earlier.
                if (await dlg.Show(Navigation, true) == RenteRio.XamarinForms.DialogButtonType.Ok &&
                    dlg.SelectedItem != null)
                {
                    // The picker's item is cast to WMLocalitate, and the three values kept here
                    // are the ones later copied into the address.
                    var getItem = (WMLocalitate)dlg.SelectedItem;
                    _codLocalitate = getItem.Cod;
                    _localitate = getItem.Denumire;
                    _simbolJudet = getItem.SimbolJudet;

                    // Display text only. For example, name Sibiu with county symbol SB is shown as
                    // "Sibiu (SB)". The stored fields, not this string, go into the request.
                    DescLocalitate = getItem.Denumire + " (" + getItem.SimbolJudet + ")";
                }
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Returning false keeps the dialog open and returning true lets it close. Any result other
        /// than Save, such as Cancel, skips all checks and returns true.
        /// </summary>
        protected override async Task<bool> OnClosing(RenteRio.XamarinForms.DialogButtonType result)
        {
            try
            {
                if (result == RenteRio.XamarinForms.DialogButtonType.Save)
                {
                    // The checks run in this order: locality, then name, then CUI/CNP for
                    // companies only. The first one that fails shows a message and stops, so the
                    // user sees one problem at a time.
                    if (_codLocalitate == null)
                    {
                        await RenteRio.XamarinForms.InformationDialog.Show(Navigation, "Atenție!", "Trebuie să selectați localitatea!", "Bine");
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(Denumire))
                    {
                        await RenteRio.XamarinForms.InformationDialog.Show(Navigation, "Atenție!", "Trebuie să completați denumirea!", "Bine");
                        return false;
                    }
                    // Private persons (Company false) may leave CUI/CNP empty.
                    if (Company && string.IsNullOrWhiteSpace(CUICNP))
                    {
                        await RenteRio.XamarinForms.InformationDialog.Show(Navigation, "Atenție!", "Trebuie să completați CUI/CNP!", "Bine");
                        return false;
                    }
                    // Whitespace-only values pass straight through. Only Denumire, and CUICNP for
                    // companies, were checked for content.
                    Item = new WMPartener()
                    {
                        CodIntern = CodIntern,
                        CodExtern = CodExtern,
                        Denumire = Denumire,
                        PersoanaFizica = !Company,
                        CodFiscal = CUICNP,
                        RegCom = RegCom
                    };
                    // The partner is sent with exactly one address, marked as the registered
                    // office.
                    Item.Addresses = new List<WMAdresaPartener>();
                    Item.Addresses.Add(new WMAdresaPartener()
                    {
                        Strada = Strada,
                        Nr2 = Numar,
                        Bloc = Bloc,
                        Scara = Scara,
                        Etaj = Etaj?.ToString(),
                        Apart = Apartament?.ToString(),
                        Telefon = Telefon,
                        Email = Email,
                        Localitate = _localitate,
                        CodLocalitate = (int)_codLocalitate,
                        SediuSocial = true,
                        SimbolJudet = _simbolJudet
                    });
                    // The request also carries the current firm's code and short name and the
                    // current subunit code from the shared DataSource instance, so the partner is
                    // saved for whichever firm and subunit are active.
                    var nomenResult = await _nomenclatoareService.AdaugaModificaPartener(new AdaugaModificaPartenerRequest()
                    {
                        Cod = DataSource.Instance.CurrentWMFirma.Cod,
                        Partener = Item,
                        CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                        Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat
                    });
                    // Two failure levels are checked in turn: first the transport status, then the
                    // Success flag in the response body. Either one throws into the catch below
                    // with the server's message.
                    if (!nomenResult.IsSuccessStatusCode)
                        throw new Exception(nomenResult.StatusMessage);
                    if (!nomenResult.Data.Success)
                        throw new Exception(nomenResult.Data.ErrorMessage);
                    // The returned partner replaces the locally built one, so callers reading Item
                    // after a successful close get the service's version.
                    Item = nomenResult.Data.Partener;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Every error, whether a validation call, the transport, or a rejected save, is
                // reported here. Returning false leaves the dialog open with the entered data, so
                // the user can retry.
                await App.ExceptionHandler(ex);
                return false;
            }
        }
    }
}
