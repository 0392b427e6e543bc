/*
 * Shows one partner and exposes three commands that pass its contact data to the device: dial a
 * phone number, compose an email, or open a map search for an address. Each command does nothing
 * on empty input. Any exception from the platform call goes to App.ExceptionHandler, so it never
 * escapes the command. The partner is set once in the constructor and the commands do not read it,
 * because all their data comes from the command parameter.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Input;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Adrese;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Partners
{
    public class PartenerDetailViewModel : BaseViewModel
    {
        private WMPartener _partener;

        public WMPartener Partener
        {
            get => _partener;
            set => SetObservedProperty(ref _partener, value);
        }

        public ICommand CallPhoneCommand { get; }
        public ICommand SendEmailCommand { get; }
        public ICommand OpenMapCommand { get; }

        #region Constructor
        public PartenerDetailViewModel(WMPartener partener)
        {
            Partener = partener;

            // The number comes from the command parameter, not from Partener. A null, empty or
            // whitespace-only value does nothing.
            CallPhoneCommand = new Command<string>(async (phone) =>
            {

                if (!string.IsNullOrWhiteSpace(phone))
                {
                    try
                    {
                        PhoneDialer.Open(phone);
                    }
                    catch (Exception ex)
                    {
                        await App.ExceptionHandler(ex);
                    }
                }
            });

            SendEmailCommand = new Command<string>(async (email) =>
            {
                if (!string.IsNullOrWhiteSpace(email))
                {
                    try
                    {
                        // Subject and body are empty, and the single address is the only
                        // recipient.
                        await Email.ComposeAsync(string.Empty, string.Empty, new[] { email });
                    }
                    catch (Exception ex)
                    {
                        await App.ExceptionHandler(ex);
                    }
                }
            });

            OpenMapCommand = new Command<WMAdresaPartener>(async (adresa) =>
            {
                if (adresa != null)
                {
                    // The text is joined as "Adresa, Localitate, SimbolJudet". Concatenating a
                    // null part yields empty text, so a missing Adresa gives ", B, C".
                    var sb = new StringBuilder();
                    sb.Append(adresa.Adresa + ", ");
                    sb.Append(adresa.Localitate + ", ");
                    sb.Append(adresa.SimbolJudet);
                    try
                    {
                        // Uri.EscapeDataString percent-encodes the spaces and commas so the whole
                        // address fits as one query value in the map search URL.
                        await Launcher.OpenAsync($"https://www.google.com/maps/search/?api=1&query={Uri.EscapeDataString(sb.ToString())}");
                    }
                    catch (Exception ex)
                    {
                        await App.ExceptionHandler(ex);
                    }
                }
            });

        }
        #endregion
    }
}
