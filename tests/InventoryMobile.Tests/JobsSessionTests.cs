// The session jobs from the program's start: forced update, server setup, database connection,
// login, company selection and logout.
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.UI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.Views.MainPage;
using RenteRio.WinMENTOR.Sdk.Entities.Data;
using RenteRio.XamarinForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace InventoryMobile.Tests
{
    /// <summary>
    /// Each test starts its own harness, so settings saved in `Preferences` are checked right after
    /// the step that writes them.
    /// </summary>
    [Collection("Android activity")]
    public class JobsSessionTests
    {
        [Fact]
        public async Task A_newer_version_on_the_server_asks_to_update_and_declining_stops_the_start()
        {
            // The seed data is edited before start so that the server reports version 99.0, above
            // the app's version.
            await using var app = await ProgramHarness.StartAsync(data: d => d["MobileVersions"][0]["Version"] = "99.0");
            var question = await app.WaitForPage<MessageDialog>();
            Assert.Equal("Versiune nouă disponibilă", question.Title);
            await app.Press("Renunță");

            // Declining the update ends in the start-error dialog. The test expects it to offer a
            // `Configurări` button.
            var start = await app.WaitFor(() => App.GetDisplayedPage() is InitializeDialog d && d.Title == "Eroare inițializare aplicație" ? d : null, "start error");
            Assert.Contains("Configurări", await app.OnMain(() => start.Buttons.Select(b => b.Text).ToList()));
        }

        [Fact]
        public async Task The_technical_setup_points_the_app_at_the_server_it_then_connects_to()
        {
            // The app starts without the harness's server and a separate API server is started, so
            // the app's first connection fails with an error dialog.
            await using var app = await ProgramHarness.StartAsync(server: false);
            await using var server = ApiServer.Program.Build(0);
            await server.StartAsync();
            await app.WaitFor(() => App.GetDisplayedPage() is InitializeDialog d && d.Title == "Eroare inițializare aplicație", "connection error");
            await app.Press("Renunță");
            await app.WaitForPage<LoginPage>();
            // The double-gear button on the login page asks for a password before it shows the
            // setup dialog.
            await app.Press(Fonts.DoubleGear);

            var password = await app.WaitForPage<StringInput>();
            await app.OnMain(() => password.Value = "000000");
            await app.Press("Bine");
            var setup = await app.WaitForPage<SetupDialog>();
            // The last `Entry` in the setup dialog is treated as the port field and gets the port
            // of the new server's address.
            await app.OnMain(() => ((IElementController)setup).Descendants().OfType<Entry>().Last().Text = new System.Uri(ApiServer.Program.Address(server)).Port.ToString());
            await app.Press("Salvează");

            await app.LoginAsync("admin", "1234");
            // Login succeeds only against the new server, and the saved `HostPort` preference
            // matches its port.
            Assert.Equal(new System.Uri(ApiServer.Program.Address(server)).Port, Preferences.Get("HostPort", 0));
        }

        [Fact]
        public async Task The_database_connection_picked_on_the_login_page_is_kept_and_used()
        {
            // A second connection, `TEST` named "Baza test", is added to the seed next to the
            // default one.
            await using var app = await ProgramHarness.StartAsync(data: d => ((JArray)d["Connections"]).Add(new JObject { ["ConnectionIdentifier"] = "TEST", ["ConnectionName"] = "Baza test" }));
            // Waits until the login page is shown with the default connection's name as its
            // subtitle.
            var login = await app.WaitFor(() => App.GetDisplayedPage() as LoginPage is LoginPage p && p.SubTitle == "Baza demo" ? p : null, "login page on Baza demo");
            await app.Press(Fonts.DatabaseSettings);
            await app.Pick<Connection>(c => c.ConnectionName == "Baza test");

            await app.WaitFor(() => login.SubTitle == "Baza test", "connection in the title");
            // The preference stores the connection's identifier, not its display name.
            Assert.Equal("TEST", Preferences.Get("LastDatabaseConnection", ""));
            // Logging in after the switch shows that the picked connection is usable.
            await app.LoginAsync("admin", "1234");
        }

        [Fact]
        public async Task Login_loads_the_company_and_shows_the_tabs_the_user_may_use()
        {
            await using var app = await ProgramHarness.StartAsync();
            var home = await app.LoginAsync("admin", "1234");

            Assert.Equal("Demo Distributie SRL", home.Title);
            // The order matters: the tabs must appear in exactly this order.
            Assert.Equal(new[] { "WMSView", "SFAView", "StocksView", "OptionsView" }, await app.OnMain(() => home.Children.Select(c => c.GetType().Name).ToArray()));
        }

        [Fact]
        public async Task A_wrong_password_keeps_the_password_dialog_and_a_user_without_password_logs_in_at_once_to_the_tiles_of_its_rights()
        {
            await using (var app = await ProgramHarness.StartAsync())
            {
                // A wrong password makes `LoginAsync` throw, with a message that starts with the
                // error dialog's text.
                var error = await Assert.ThrowsAsync<System.InvalidOperationException>(() => app.LoginAsync("admin", "0000"));
                Assert.StartsWith("Eroare autentificare", error.Message);
                // Dismissing the error leaves the password dialog open for another try.
                await app.Press("Renunță");
                await app.WaitForPage<PasswordDialog>();
            }
            // A group with only the WMS, View, Receptions and Inventory rights.
            await using (var app = await ProgramHarness.StartAsync(data: d => d["UserGroups"][1]["Granted"] = new JArray(234, 257, 249, 252)))
            {
                // An empty password takes this user to the home page without the password step.
                var home = await app.LoginAsync("magazie", "");
                Assert.DoesNotContain(await app.OnMain(() => home.Children.ToArray()), c => c is SFAView);
                // Only image buttons with text count as tiles. `ToDictionary` throws if two tiles
                // share a text.
                var tiles = await app.OnMain(() => ((IElementController)home).Descendants().OfType<RenteRio.XamarinForms.ImageButton>()
                    .Where(t => t.Text != null).ToDictionary(t => t.Text, t => t.IsEnabled));
                Assert.True(tiles["Receptii"] && tiles["Inventare"]);
                // Tiles outside the granted rights stay visible but disabled, so the dictionary
                // still has their keys.
                Assert.False(tiles["Livrări"] || tiles["Listare etichete"]);
            }
        }

        [Fact]
        public async Task The_company_and_branch_picked_on_the_home_page_become_the_current_ones()
        {
            await using var app = await ProgramHarness.StartAsync();
            var home = await app.LoginAsync("admin", "1234");
            await app.Press(Fonts.WinMentorIcon);
            var dialog = await app.WaitForPage<FirmeDialog>();
            // The branch list only gets a selection once the dialog has loaded the current
            // company.
            var branches = dialog.FindByName<CollectionView>("clViewSubunitate");
            await app.WaitFor(() => !dialog.IsBusy && branches.SelectedItem != null, "the current branch");
            var firme = dialog.FindByName<CollectionView>("clViewFirme");
            // Selecting the company with `Cod` 2 from the data source makes the dialog load that
            // company's branches.
            await app.OnMain(() => firme.SelectedItem = DataSource.Instance.WMFirme.Single(f => f.Cod == 2));
            await app.WaitFor(() => !dialog.IsBusy && branches.ItemsSource != null, "branches of the company");
            // Saved with no branch: the warning, and the dialog as the user left it.
            await app.OnMain(() => branches.SelectedItem = null);
            await app.Press("Salvează");
            await app.WaitFor(() => App.GetDisplayedPage() is MessageDialog m && m.Message == "Selectați subunitatea", "branch warning");
            await app.Press("Bine");
            await app.WaitForPage<FirmeDialog>();
            // After the warning the company choice is kept, so it is still `Cod` 2.
            Assert.Equal(2, await app.OnMain(() => ((WMFirma)firme.SelectedItem).Cod));
            // The lambda both waits for the branches and selects the first one. The assignment
            // yields that branch, and a non-null value ends the wait.
            await app.WaitFor(() => !dialog.IsBusy && branches.ItemsSource?.Cast<object>().FirstOrDefault() is object first ? branches.SelectedItem = first : null, "branches of the company");
            await app.Press("Salvează");

            await app.WaitFor(() => home.Title == "Demo Productie SRL", "company in the title");
            Assert.Equal("Fabrica", DataSource.Instance.CurrentSubunitate.Denumire);
            // The picked company is saved as `LastFirmaWM`.
            Assert.Equal(2, Preferences.Get("LastFirmaWM", 0));
        }

        [Fact]
        public async Task Logout_returns_to_the_login_page_and_the_next_session_opens_each_page_once()
        {
            await using var app = await ProgramHarness.StartAsync();
            await app.LoginAsync("admin", "1234");
            await app.Press("Logout");
            await app.WaitForPage<LoginPage>();

            var home = await app.LoginAsync("admin", "1234");
            await app.Press("Imprimante");
            await app.WaitForPage<PrintersSettingsMenuView>();
            // The short delay gives any extra push a chance to land before counting. A stack of 2
            // means the printers page was pushed once in the second session.
            await Task.Delay(300);
            Assert.Equal(2, await app.OnMain(() => home.Navigation.NavigationStack.Count));
        }
    }
}
