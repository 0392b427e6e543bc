/*
 * Fetches one company setting over HTTP and turns it into a typed value. GetSettingFirmaValue
 * builds a SettingFirmaRequest from the setting and its scope. It throws on a failed HTTP status
 * or an unsuccessful reply, and otherwise returns the setting object, which may be null. Each
 * GetSettingFirma overload is picked by the type of its defaultValue, calls GetSettingFirmaValue,
 * and returns the default only when that object is null. Errors are not caught here and reach the
 * caller, and each call creates its own service and makes a new request.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.Services.Http;
using RenteRio.InventoryMobile.Core.Services.Requests;
using RenteRio.InventoryMobile.Core.Services.Responses;
using RenteRio.Network;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.DataAccessLayer
{
    public static class SystemFirmaSettings
    {
        public static async Task<SystemSettingFirma> GetSettingFirmaValue(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune)
        {
            var service = new HttpMainService();

            var response = await service.GetSettingFirma(new SettingFirmaRequest()
            {
                CodFirma = codFirma,
                CodGestiune = codGestiune,
                CodSubunitate = codSubunitate,
                Setting = setting,
            });

            // This is a transport-level failure, and the status message becomes the exception
            // text.
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(response.StatusMessage);
            }

            // The service can answer with a success status yet report failure in its body, so that
            // case is also turned into an exception.
            if (!response.Data.Success)
            {
                throw new Exception(response.Data.ErrorMessage);
            }

            // A null SystemSettingFirma here is how the overloads detect a missing setting and
            // fall back to their default.
            return response?.Data.SystemSettingFirma;
        }

        public static async Task<string> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune, string defaultValue)
        {
            var fSSF = await GetSettingFirmaValue(setting, codFirma, codSubunitate, codGestiune);

            if (fSSF == null)
            {
                return defaultValue;
            }
            // Returns Stringvalue even when it is null, because the default applies only when the
            // whole setting is absent.
            return fSSF.Stringvalue;
        }

        public static async Task<int> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune, int defaultValue)
        {
            var fSSF = await GetSettingFirmaValue(setting, codFirma, codSubunitate, codGestiune);

            if (fSSF == null)
            {
                return defaultValue;
            }

            // The cast truncates toward zero, so 2.9 gives 2 and -1.5 gives -1.
            return (int)fSSF.NumericValue;
        }

        public static async Task<bool> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune, bool defaultValue)
        {
            var fSSF = await GetSettingFirmaValue(setting, codFirma, codSubunitate, codGestiune);

            if (fSSF == null)
            {
                return defaultValue;
            }

            // True only when the truncated number is exactly 1: 1.7 gives true, while 0 or 2 gives
            // false.
            return ((int)fSSF.NumericValue == 1);
        }

        public static async Task<double> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune, double defaultValue)
        {
            var fSSF = await GetSettingFirmaValue(setting, codFirma, codSubunitate, codGestiune);

            if (fSSF == null)
            {
                return defaultValue;
            }

            return fSSF.NumericValue;
        }

        public static async Task<string[]> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune, string[] defaultValue)
        {
            var fSSF = await GetSettingFirmaValue(setting, codFirma, codSubunitate, codGestiune);

            if (fSSF == null)
            {
                return defaultValue;
            }

            // Splits on ';' and drops blank pieces, so "a;;b; " gives ["a", "b"]. The pieces are
            // not trimmed, so " a" keeps its leading space.
            return fSSF.Stringvalue.Split(';').Where(x => !String.IsNullOrWhiteSpace(x)).ToArray();
        }
    }
}
