// The program's start as the Android host does it (stubs/AndroidHost, through ProgramHarness):
// MainActivity through the Android stand-in, the App, the login page.
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.UI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using Xamarin.Forms;
using Xunit;

namespace InventoryMobile.Tests
{
    [Collection("Android activity")]
    public class StartTests
    {
        [Fact]
        public async Task The_start_connects_to_the_server_in_Preferences_and_shows_the_login_page_with_its_users()
        {
            await using var app = await ProgramHarness.StartAsync();
            await app.WaitFor(() => App.Current.MainPage is NavigationPage nav && nav.CurrentPage is LoginPage login && nav.Navigation.ModalStack.Count == 0
                && (login.FindByName<CollectionView>("clView").ItemsSource as IEnumerable)?.Cast<object>().Any() == true, "login page with its users");
        }

        [Fact]
        public async Task With_no_server_at_the_address_the_start_shows_the_connection_error()
        {
            await using var app = await ProgramHarness.StartAsync(server: false);
            await app.WaitFor(() => App.Current.MainPage is NavigationPage nav && nav.CurrentPage is LoginPage
                && nav.Navigation.ModalStack.LastOrDefault() is InitializeDialog d && d.Title == "Eroare inițializare aplicație", "connection error over the login page");
        }
    }
}
