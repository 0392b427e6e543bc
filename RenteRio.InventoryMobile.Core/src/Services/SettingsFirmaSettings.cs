/*
 * Loads a fixed group of settings for a given codFirma and optional codSubunitate and caches them
 * in properties with private setters. LoadSettings fetches them one after another through the
 * typed GetSettingFirma overloads. Every overload calls GetSettingFirmaValue, which makes one HTTP
 * request per setting through MobileRestApi and throws when either the transport or the response
 * body reports failure. Each overload returns its default when no setting object comes back and
 * otherwise converts the stored numeric or string value. Properties keep their previous values
 * until LoadSettings runs, and a failure partway through leaves the earlier ones updated and the
 * later ones unchanged.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.System;
using static RenteRio.WinMENTOR.API.Models.System.SystemSettingFirma;

namespace RenteRio.InventoryMobile.Core.Services
{
    public class SettingsFirmaSettings : ISettingsFirmaService
    {
        IMainService _mainService;

        /// <summary>
        /// Flag pentru activarea funcționalității cu imagine articol
        /// </summary>
        public bool UseArticleImage { get; private set; }

        /// <summary>
        /// Tip cod articol default la adăugare articol
        /// </summary>
        public int DefaultTipCodArticole { get; private set; }

        /// <summary>
        /// Lista de personalizări
        /// </summary>
        public int MobilePersonalizari { get; private set; }

        /// <summary>
        /// Read as a whole number, with 0 used when the server returns no setting object.
        /// </summary>
        public int MobileLivrariModEditare { get; private set; }


        /// <summary>
        /// Valoare implicita optiunea 'Adaugare partener persoanafizica' la adaugare document livrare
        /// </summary>
        public bool DefaultAdaugarePartenerPersoanaFizica { get; private set; }

        /// <summary>
        /// Comenzile SFA folosesc cantitatea acceptată
        /// </summary>
        public bool SFAOrdersUseCantitateAcceptata { get; private set; }

        /// <summary>
        /// Cantitatea implicită la scanare, pe documente
        /// </summary>
        public double WMSScanDefaultQuantityReceptie { get; private set; }
        /// <summary>
        /// These five follow the Receptie value above: each is read as a double and falls back to 1
        /// when the server returns no setting object.
        /// </summary>
        public double WMSScanDefaultQuantityDelivery { get; private set; }
        public double WMSScanDefaultQuantityNoteDePredare { get; private set; }
        public double WMSScanDefaultQuantityBonConsumBaza { get; private set; }
        public double WMSScanDefaultQuantityBonConsumAditional { get; private set; }
        public double WMSScanDefaultQuantityTransferIntreGestiuni { get; private set; }

        public SettingsFirmaSettings(IMainService mainService)
        {
            _mainService = mainService;
        }

        /// <summary>
        /// Each await finishes before the next request starts, so the settings load in order. An
        /// exception from any fetch stops the rest of the chain. codGestiune is always passed as
        /// null here.
        /// </summary>
        public async Task LoadSettings(int codFirma, int? codSubunitate)
        {
            // The type of the literal default picks the overload: false selects bool, 0 selects
            // int and 1d selects double.
            UseArticleImage = await GetSettingFirma(SystemSettingFirma.Settings.UseArticleImage, codFirma, codSubunitate, null, false);
            DefaultTipCodArticole = await GetSettingFirma(SystemSettingFirma.Settings.DefaultTipCodArticole, codFirma, codSubunitate, null, 0);
            MobilePersonalizari = await GetSettingFirma(SystemSettingFirma.Settings.MobilePersonalizari, codFirma, codSubunitate, null, 0);
            MobileLivrariModEditare = await GetSettingFirma(SystemSettingFirma.Settings.MobileLivrariModEditare, codFirma, codSubunitate, null, 0);
            // This property is filled from the DefaultTipPartenerAdaugare setting, so the setting
            // name and the property name differ.
            DefaultAdaugarePartenerPersoanaFizica = await GetSettingFirma(SystemSettingFirma.Settings.DefaultTipPartenerAdaugare, codFirma, codSubunitate, null, false);
            SFAOrdersUseCantitateAcceptata = await GetSettingFirma(SystemSettingFirma.Settings.SFAOrdersUseCantitateAcceptata, codFirma, codSubunitate, null, false);
            WMSScanDefaultQuantityReceptie = await GetSettingFirma(SystemSettingFirma.Settings.WMSScanDefaultQuantityReceptie, codFirma, codSubunitate, null, 1d);
            WMSScanDefaultQuantityDelivery = await GetSettingFirma(SystemSettingFirma.Settings.WMSScanDefaultQuantityDelivery, codFirma, codSubunitate, null, 1d);
            WMSScanDefaultQuantityNoteDePredare = await GetSettingFirma(SystemSettingFirma.Settings.WMSScanDefaultQuantityNoteDePredare, codFirma, codSubunitate, null, 1d);
            WMSScanDefaultQuantityBonConsumBaza = await GetSettingFirma(SystemSettingFirma.Settings.WMSScanDefaultQuantityBonConsumBaza, codFirma, codSubunitate, null, 1d);
            WMSScanDefaultQuantityBonConsumAditional = await GetSettingFirma(SystemSettingFirma.Settings.WMSScanDefaultQuantityBonConsumAditional, codFirma, codSubunitate, null, 1d);
            WMSScanDefaultQuantityTransferIntreGestiuni = await GetSettingFirma(SystemSettingFirma.Settings.WMSScanDefaultQuantityTransferIntreGestiuni, codFirma, codSubunitate, null, 1d);
        }

        /// <summary>
        /// Goes through MobileRestApi.Instance rather than the injected _mainService. A non-success
        /// HTTP status throws with StatusMessage, and a body whose Success is false throws with
        /// ErrorMessage.
        /// </summary>
        public async Task<SystemSettingFirma> GetSettingFirmaValue(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune)
        {
            var httpService = MobileRestApi.Instance.HttpMainService();

            var response = await httpService.GetSettingFirma(setting, codFirma, codSubunitate, codGestiune);

            if (!response.IsSuccessStatusCode)
                throw new Exception(response.StatusMessage);

            if (!response.Data.Success)
                throw new Exception(response.Data.ErrorMessage);


            // May return null when the body holds no setting object; the typed overloads treat
            // that as a signal to use their default.
            return response?.Data.SystemSettingFirma;
        }

        /// <summary>
        /// Falls back to defaultValue only when no setting object comes back; otherwise it returns
        /// Stringvalue unchanged.
        /// </summary>
        public async Task<string> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune, string defaultValue)
        {
            var systemSetting = await GetSettingFirmaValue(setting, codFirma, codSubunitate, codGestiune);

            if (systemSetting == default)
                return defaultValue;

            return systemSetting.Stringvalue;
        }

        public async Task<int> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune, int defaultValue)
        {
            var systemSetting = await GetSettingFirmaValue(setting, codFirma, codSubunitate, codGestiune);

            if (systemSetting == default)
                return defaultValue;

            // The cast truncates toward zero, so a stored 2.7 yields 2.
            return (int)systemSetting.NumericValue;
        }

        public async Task<bool> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune, bool defaultValue)
        {
            var systemSetting = await GetSettingFirmaValue(setting, codFirma, codSubunitate, codGestiune);

            if (systemSetting == default)
                return defaultValue;

            // Only a value whose integer part is 1 counts as true: 0, 2 or -1 all give false,
            // while 1.5 gives true after truncation.
            return (int)systemSetting.NumericValue == 1;
        }

        public async Task<double> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune, double defaultValue)
        {
            var systemSetting = await GetSettingFirmaValue(setting, codFirma, codSubunitate, codGestiune);

            if (systemSetting == default)
                return defaultValue;

            return (double)systemSetting.NumericValue;
        }

        /// <summary>
        /// Splits Stringvalue on ';' and drops blank pieces without trimming the rest, so "A;; B;"
        /// gives "A" and " B".
        /// </summary>
        public async Task<string[]> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune, string[] defaultValue)
        {
            var systemSetting = await GetSettingFirmaValue(setting, codFirma, codSubunitate, codGestiune);

            if (systemSetting == default)
                return defaultValue;

            return systemSetting.Stringvalue.Split(';').Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
        }

    }
}
