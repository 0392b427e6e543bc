/*
 * Shows two entries prefilled from MobileRestApi.Instance. On OK it checks the port and writes
 * both values back before closing. Show reduces the pressed button to a bool.
 */
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    /// <summary>
    /// Edits the web service address and port kept in Preferences. Show answers true when the user
    /// saved them, false when the dialog was abandoned.
    /// </summary>
    public class SetupDialog : BaseMessageDialog
    {
        private readonly Entry entryHost;
        private readonly Entry entryPort;

        public SetupDialog() : base(Fonts.DoubleGear, (DialogButtonType.OK, "Salvează"),
            (DialogButtonType.Cancel, "Renunță"))
        {
            Title = "Configurări server";

            // Both entries start from the values currently set, so saving without changing a field
            // keeps its value.
            entryHost = new Entry { Placeholder = "Adresă server", Text = MobileRestApi.Instance.HostAddress, Keyboard = Keyboard.Url };
            entryPort = new Entry { Placeholder = "Port", Text = MobileRestApi.Instance.HostPort.ToString(), Keyboard = Keyboard.Numeric };

            Content = new StackLayout
            {
                Children =
                {
                    new Label { Text = "Adresă server", FontSize = 12 },
                    entryHost,
                    new Label { Text = "Port", FontSize = 12 },
                    entryPort
                }
            };
        }

        /// <summary>
        /// Returning false keeps the dialog open; other buttons go straight to the base handling.
        /// </summary>
        protected override async Task<bool> OnClosing(DialogButtonType result)
        {
            if (result == DialogButtonType.OK)
            {
                // The dialog stays open until the port is a number.
                if (!int.TryParse(entryPort.Text, out var port) || port <= 0)
                {
                    // A port such as "abc", "0" or "-5" is rejected before anything is written, so
                    // the host and port are saved together or not at all.
                    await ErrorDialog.Show(Navigation, "Eroare", "Port incorect", false, "Renunță", "Reîncearcă");
                    return false;
                }

                // The host is trimmed, and an empty entry saves an empty address.
                MobileRestApi.Instance.HostAddress = entryHost.Text?.Trim() ?? string.Empty;
                MobileRestApi.Instance.HostPort = port;
            }

            return await base.OnClosing(result);
        }

        /// <summary>
        /// Hides the base Show, so only calls made through a SetupDialog reference get the bool.
        /// </summary>
        public new async Task<bool> Show(INavigation navigation)
        {
            return await base.Show(navigation) == DialogButtonType.OK;
        }
    }
}
