/*
 * Shows a list of users from the current database connection and signs one in. On load, an
 * initialization dialog runs. Proceeding turns on refreshView's refresh, which reloads users
 * through refreshView_Refreshing. Choosing setup goes through a numeric code prompt and a setup
 * dialog that then reruns the initialization. Selecting a user logs them in, stores them as the
 * current user, sends a "Login" message, loads company data and starts home navigation.
 */
using System;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Views;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models.Security;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.MultiTarget;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LoginPage : BaseContentPage
{
	#region Declarations

	/// <summary>
	/// Stops the right title button from opening a second connection dialog while one is open; it
	/// is cleared once the dialog closes.
	/// </summary>
	private bool righButonClicked = false;

	#endregion


	#region Constructors

	public LoginPage()
	{
		InitializeComponent();

		lbVersion.Text = $"Version:{AppInfo.VersionString} ({AppInfo.BuildString})";

		return;
	}

	#endregion


	#region Life Cycle

	protected override void OnLoaded()
	{
		base.OnLoaded();

		// The task is not awaited, so OnLoaded returns while the initialization dialog is still on
		// screen.
		var task = InitialConnection();

		return;
	}

	#endregion


	#region Event Handling

	private async void TitleView_RightButtonClicked(object sender, EventArgs e)
	{
		if (righButonClicked)
			return;

		righButonClicked = true;

		var dlg = new DatabaseConnectionsDialog();
		var btn = await dlg.Show(this.Navigation, true);

		if (btn == DialogButtonType.First)
		{
			DataSource.Instance.SetDatabaseConnection(dlg.SelectedItem);
			// Setting IsRefreshing raises refreshView's Refreshing event, which reloads the user
			// list for the newly selected connection.
			refreshView.IsRefreshing = true;

			SubTitle = DataSource.Instance.CurrentDatabaseConnection.ConnectionName;
		}

		righButonClicked = false;

		return;
	}

	private async Task InitialConnection()
	{
		var dlg = new InitializeDialog();
		var btn = await dlg.Show(this.Navigation, true);

		// The third button leads to setup. The first reloads users, and the connection may still
		// be absent at this point, hence the null-conditional on its name.
		if (btn == DialogButtonType.Third)
		{
			await this.ShowSetup();
		}
		else if (btn == DialogButtonType.First)
		{
			refreshView.IsRefreshing = true;

			SubTitle = DataSource.Instance.CurrentDatabaseConnection?.ConnectionName;
		}


		return;
	}

	private async void TitleView_LeftButtonClicked(object sender, EventArgs e)
	{
		await this.ShowSetup();

		return;
	}

	private async Task ShowSetup()
	{
		var dlg = new StringInput(DialogIcon.Locked, "Parolă tehnică", string.Empty)
			{ Keyboard = Keyboard.Numeric, IsPassword = true, HorizontalTextAlignment = TextAlignment.Center };
		var btn = await dlg.Show(Application.Current.MainPage.Navigation, true);

		if (btn == DialogButtonType.First)
		{
			// The entered code is compared with a fixed value; on a mismatch a message is shown
			// and setup is abandoned.
			if (dlg.Value != "000000")
			{
				await InformationDialog.Show(this.Navigation, "Atenție!", "Parolă incorectă", "Bine");
				return;
			}

			var dlgSetup = new SetupDialog();
			var savedSetup = await dlgSetup.Show(this.Navigation);

			// After setup is saved, the initialization dialog runs again so the new settings can
			// be used to connect.
			if (savedSetup)
			{
				await this.InitialConnection();
			}
		}

		return;
	}


	private async void clView_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		try
		{
			if (clView.SelectedItem is User user)
			{
				AuthenticatedUser au = null;

				if (!user.HasPassword)
				{
					// Users without a password log in with an empty one, and a failed login
					// becomes an exception handled by the catch below.
					var loginResult = await App.AuthenticationService.LoginAsync(user, string.Empty);
					if (!loginResult.Success)
						throw new Exception(loginResult.ErrorMessage);

					au = loginResult;
				}
				else
				{
					var dlg = new PasswordDialog(user);
					var btn = await dlg.Show(this.Navigation, true);
					
					if (btn == DialogButtonType.First) //Actiune realizata cu succes
					{
						// Closing the dialog any other way leaves au null, so no login follows.
						au = dlg.User;
					}
				}

				if (au != null)
				{
					App.AuthenticationService.CurrentUser = au;

					MessagingCenter.Send<LoginPage>(this, "Login");

					var dlgDate = new LoadingDateFirmeDialog();
					// If the company data dialog is not confirmed, the page stays here even though
					// CurrentUser is already set and "Login" was sent.
					if (await dlgDate.Show(this.Navigation, true) != DialogButtonType.First)
						return;

					await App.HomeCoordinator.StartNavigation();
				}
			}
		}
		catch (Exception exception)
		{
			await App.ExceptionHandler(exception);
		}
		finally
		{
			// Clearing the selection lets the same user be picked again. The resulting null
			// selection fails the User check and does nothing.
			clView.SelectedItem = null;
		}

		return;
	}

	private async void refreshView_Refreshing(object sender, EventArgs e)
	{
		try
		{
			// The list is emptied first so that users from a previous connection are not shown
			// during the fetch.
			clView.ItemsSource = null;

			var UsersResponse = await MobileRestApi.Instance.GetUsers(false);

			// The spinner is stopped before any error dialog appears, and the finally block stops
			// it on the exception path too.
			refreshView.IsRefreshing = false;

			if (!UsersResponse.Success)
			{
				await ErrorDialog.Show(this.Navigation, "Eroare citire utilizatori", UsersResponse.ErrorMessage, false, "Renunță", "Reîncearcă");
			}

			clView.ItemsSource = UsersResponse.Users;
		}
		catch (Exception exception)
		{
			await ErrorDialog.Show(this.Navigation, "Eroare citire utilizatori", exception.Message, false, "Renunță", "Reîncearcă");
		}
		finally
		{
			refreshView.IsRefreshing = false;
		}

		return;
	}
	#endregion
}
