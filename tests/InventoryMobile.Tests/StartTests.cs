// The program's start as the Android host does it (stubs/AndroidHost): MainActivity through the
// Android stand-in, the App, the login page. Each start gets its own load context, as a new process
// would, since the App keeps its coordinators in statics.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace InventoryMobile.Tests
{
    [Collection("Android activity")]
    public class StartTests
    {
        sealed class ProgramContext : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName name)
            {
                var path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                return File.Exists(path) ? LoadFromAssemblyPath(path) : null;
            }
        }

        /// <summary>
        /// Runs the host's Main on its own thread with Preferences in a new folder pointing at
        /// 127.0.0.1:port, waits until probe answers true on the running program's Application,
        /// then stops the main loop.
        /// </summary>
        static void Start(int port, Func<dynamic, bool> probe)
        {
            var preferences = Directory.CreateTempSubdirectory().FullName;
            var previous = Environment.GetEnvironmentVariable("XAMARIN_ESSENTIALS_PREFERENCES_DIR");
            Environment.SetEnvironmentVariable("XAMARIN_ESSENTIALS_PREFERENCES_DIR", preferences);
            File.WriteAllText(Path.Combine(preferences, "preferences.json"), $"{{\"HostAddress\":\"127.0.0.1\",\"HostPort\":{port}}}");

            var context = new ProgramContext();
            var host = context.LoadFromAssemblyName(new AssemblyName("AndroidHost")).GetType("AndroidHost.Host");
            var application = context.LoadFromAssemblyName(new AssemblyName("Xamarin.Forms.Core")).GetType("Xamarin.Forms.Application");
            var looper = context.LoadFromAssemblyName(new AssemblyName("Mono.Android")).GetType("Android.OS.Looper");
            var main = new Thread(() => host.GetMethod("Main").Invoke(null, null)) { IsBackground = true };
            main.Start();
            try
            {
                var watch = Stopwatch.StartNew();
                bool Shown()
                {
                    dynamic app = application.GetProperty("Current").GetValue(null);
                    try { return app != null && probe(app); } catch (Exception) { return false; }
                }
                while (!Shown() && watch.Elapsed < TimeSpan.FromSeconds(30))
                    Thread.Sleep(50);
                Assert.True(main.IsAlive);
                Assert.True(Shown());
            }
            finally
            {
                ((dynamic)looper.GetProperty("MainLooper").GetValue(null))?.Quit();
                main.Join(5000);
                Environment.SetEnvironmentVariable("XAMARIN_ESSENTIALS_PREFERENCES_DIR", previous);
            }
        }

        static object[] Modals(dynamic app) => ((System.Collections.IEnumerable)app.MainPage.Navigation.ModalStack).Cast<object>().ToArray();

        static object Field(object page, string name) => page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(page);

        [Fact]
        public async Task The_start_connects_to_the_server_in_Preferences_and_shows_the_login_page_with_its_users()
        {
            await using var server = ApiServer.Program.Build(0);
            await server.StartAsync();
            var port = new Uri(ApiServer.Program.Address(server)).Port;

            Start(port, app =>
            {
                object login = app.MainPage.CurrentPage;
                var users = (System.Collections.IEnumerable)((dynamic)Field(login, "clView")).ItemsSource;
                object[] modals = Modals(app);
                return login.GetType().Name == "LoginPage" && modals.Length == 0 && users != null && users.Cast<object>().Any();
            });
        }

        [Fact]
        public void With_no_server_at_the_address_the_start_shows_the_connection_error()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Start(port, app =>
            {
                object[] modals = Modals(app);
                dynamic dialog = modals.Last();
                return ((object)app.MainPage.CurrentPage).GetType().Name == "LoginPage" && ((object)dialog).GetType().Name == "InitializeDialog"
                       && dialog.Title == "Eroare inițializare aplicație";
            });
        }
    }
}
