/*
 * Searches localities for the current firm through the nomenclature service and shows the matches
 * in the picker. Each search clears the list, sends the firm code and text, and hands any
 * transport or payload failure to the app's exception handler.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RenteRio.XamarinForms;

using RenteRio.InventoryMobile.Core.DataManager;

using RenteRio.Mobitools.ApiClient.Abstractions;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LocalitatiDialog : BasePickerDialog
	{
		INomenclatoareService _nomenclatoareService;
		public LocalitatiDialog(INomenclatoareService nomenclatoareService) : base(DialogIcon.Error, "Selectați localitatea",false, false)
		{
			InitializeComponent();
			_nomenclatoareService = nomenclatoareService;
		}

		/// <summary>
		/// Runs as async void, so the try/catch must handle every error; anything that escaped
		/// would not reach the caller.
		/// </summary>
		public async override void OnSearch(string text)
		{
			base.OnSearch(text);

			try
			{
                // Clearing first means a blank search leaves an empty list instead of the previous
                // results.
                ItemsSource = null;

                if (!String.IsNullOrWhiteSpace(text))
                {
                    IsBusy = true;

                    var res = await _nomenclatoareService.Localitati(new WinMENTOR.API.Models.Firma.Requests.LocalitatiRequest() { Cod = DataSource.Instance.CurrentWMFirma.Cod, SearchText = text });

                    // Failures are checked at two levels, the HTTP status and then the payload's
                    // own Success flag.
                    if (!res.IsSuccessStatusCode)
                    {
                        throw new Exception(res.StatusMessage);
                    }

                    if (!res.Data.Success)
                    {
                        throw new Exception(res.Data.ErrorMessage);
                    }

                    ItemsSource = res.Data.Items;
                }
			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
			}
			finally
			{
				// Resets IsBusy even after a blank search, where it was never set.
				IsBusy = false;
			}
		}
	}
}
