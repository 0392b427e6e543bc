/*
 * Searches articles by typed text for the current firm and subunit and shows the matches in the
 * picker list. Each search clears the list, keeps the busy flag set while the REST request runs,
 * and shows an error dialog on a failed response or hands exceptions to the app handler.
 */
using System;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.XamarinForms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticoleLiteDialog : BasePickerDialog
    {
        public ArticoleLiteDialog()
            : base(DialogIcon.List, "Căutare articol după denumire, cod intern sau cod extern")
        {
            InitializeComponent();
        }

        public async override void OnSearch(string text)
        {
            base.OnSearch(text);
			try
			{
                // Clearing first means a blank query, a failed response or zero matches all leave
                // the list empty.
                ItemsSource = null;

				if (!string.IsNullOrWhiteSpace(text))
				{
                    IsBusy = true;

                    // The firm and subunit codes come from the shared data source; the typed text
                    // is passed as the last argument.
                    ArticoleBaseInfoResponse response = await MobileRestApi.Instance.GetArticlesBaseInfo(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod, string.Empty, string.Empty, text);

                    IsBusy = false;
                    if (!response.Success)
                    {
                        await ErrorDialog.Show(Navigation, "Eroare!", response.ErrorMessage, false, "Renunță", "Reîncearcă");
                    }
                    else if (response.Articole.Count > 0)
                    {
                        ItemsSource = response.Articole;
                    }
                }
            }
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
			}
			finally
			{
                // Resets the flag even when an exception skipped the reset after the request.
                IsBusy = false;
            }
		}
    }
}
