/*
 * Holds static get, set and convert helpers for single properties of a WMPersoanaContact, kept in
 * a private class nested in PartenerDetailPage. Each property has one triple. The getter returns
 * the value paired with true, the setter writes it, and the converter hands back the contact
 * itself. A null contact is read as (null, false), and a write to it is ignored.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.Pages
{
    public partial class PartenerDetailPage : BaseContentPage
    {
        private sealed class ContactBindings
        {
            #region Email
            /// <summary>
            /// A non-null contact gives (Functie, true), even when Functie is null. A null contact
            /// gives default, which is (null, false), so the bool is what separates "no contact"
            /// from "empty value".
            /// </summary>
            private static (string, bool) GetEmailFunctie(WMPersoanaContact e)
            {
                if (e != null)
                    return (e.Functie, true);

                return default;
            }

            /// <summary>
            /// Does nothing when the contact is null, so no exception is raised.
            /// </summary>
            private static void SetEmailFunctie(WMPersoanaContact e, string g)
            {
                if (e != null)
                    e.Functie = g;

            }

            /// <summary>
            /// Returns the contact unchanged as object, and a null contact comes back as null.
            /// </summary>
            private static object ConvertEmailFunctie(WMPersoanaContact e)
            {
                return e;
            }

            /// <summary>
            /// Reads Telefon, the same property GetTelefon reads, with the same tuple convention.
            /// </summary>
            private static (string, bool) GetEmailText(WMPersoanaContact e)
            {
                if (e != null)
                    return (e.Telefon, true);

                return default;
            }

            /// <summary>
            /// Writes Telefon, so it changes the value that GetTelefon returns.
            /// </summary>
            private static void SetEmailText(WMPersoanaContact e, string g)
            {
                if (e != null)
                    e.Telefon = g;

            }

            private static object ConvertEmailText(WMPersoanaContact e)
            {
                return e;
            }

            private static (string, bool) GetTelefon(WMPersoanaContact e)
            {
                if (e != null)
                    return (e.Telefon, true);

                return default;
            }

            private static void SetTelefon(WMPersoanaContact e, string g)
            {
                if (e != null)
                    e.Telefon = g;
            }

            private static object ConvertTelefon(WMPersoanaContact e)
            {
                return e;
            }

            /// <summary>
            /// Reads the Email property, and a null contact gives (null, false).
            /// </summary>
            private static (string, bool) GetEmail(WMPersoanaContact e)
            {
                if (e != null)
                    return (e.Email, true);

                return default;
            }

            private static void SetEmail(WMPersoanaContact e, string g)
            {
                if (e != null)
                    e.Email = g;
            }

            private static object ConvertEmail(WMPersoanaContact e)
            {
                return e;
            }

            /// <summary>
            /// Reads and writes the same Email property as GetEmail and SetEmail.
            /// </summary>
            private static (string, bool) GetEmailAddress(WMPersoanaContact e)
            {
                if (e != null)
                    return (e.Email, true);

                return default;
            }

            private static void SetEmailAddress(WMPersoanaContact e, string g)
            {
                if (e != null)
                    e.Email = g;
            }

            private static object ConvertEmailAddress(WMPersoanaContact e)
            {
                return e;
            }
            #endregion
        }
    }
}
