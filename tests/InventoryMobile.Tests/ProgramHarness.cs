// The program started as stubs/AndroidHost starts it (MainActivity launched on a main loop of its own
// thread), with its Preferences and crash reports in a temporary folder and its server address pointed
// at the stub server (stubs/ApiServer) on a free loopback port. Tests drive it through its pages.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Droid;
using RenteRio.InventoryMobile.UI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.Views.MainPage;
using RenteRio.WinMENTOR.API.Models.Security;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xunit;

namespace InventoryMobile.Tests
{
    public sealed class ProgramHarness : IAsyncDisposable
    {
        public WebApplication Server { get; private set; }
        public string Folder { get; private set; }
        public MainActivity Activity { get; private set; }
        Thread _main;
        static ProgramHarness _running;

        /// <summary>
        /// Starts the program; data, when given, first edits the server's data. Without a server the
        /// address points at a loopback port nothing listens on.
        /// </summary>
        public static async Task<ProgramHarness> StartAsync(bool server = true, Action<JObject> data = null)
        {
            // A test that failed before it held the program (in its login, say) left it running: it ends here.
            if (_running != null)
                await _running.DisposeAsync();
            var h = _running = new ProgramHarness { Folder = Directory.CreateTempSubdirectory("inventorymobile-").FullName };
            Environment.SetEnvironmentVariable(Xamarin.Essentials.Preferences.DirectoryVariable, h.Folder);
            Environment.SetEnvironmentVariable("SENTRY_XAMARIN_EVENTS_DIR", Path.Combine(h.Folder, "events"));
            var port = FreePort();
            if (server)
            {
                h.Server = ApiServer.Program.Build(0);
                await h.Server.StartAsync();
                port = new Uri(ApiServer.Program.Address(h.Server)).Port;
                data?.Invoke(h.Data);
            }
            Xamarin.Essentials.Preferences.Set("HostAddress", "127.0.0.1");
            Xamarin.Essentials.Preferences.Set("HostPort", port);

            var launched = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            h._main = new Thread(() =>
            {
                Looper.PrepareMainLooper();
                new Handler(Looper.MainLooper).Post(() =>
                {
                    try { ResetFlows(); AndroidHost.Host.Launch(h.Activity = new MainActivity()); launched.SetResult(); }
                    catch (Exception e) { launched.SetException(e); }
                });
                Looper.Loop();
            }) { IsBackground = true, Name = "main" };
            h._main.Start();
            await launched.Task;
            return h;
        }

        /// <summary>As at a process start: the App's flows (static, kept for the process) start again with no pages.</summary>
        static void ResetFlows()
        {
            foreach (var flow in new object[] { App.LoginCoordinator, App.HomeCoordinator })
                for (var t = flow.GetType(); t != typeof(object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(flow, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The server's data as the requests left it.</summary>
        public JObject Data => Server.Services.GetRequiredService<ApiServer.Server>().Data;

        /// <summary>Runs f on the main loop and hands back its result (awaiting it when it is a task).</summary>
        public Task<T> OnMain<T>(Func<T> f)
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            new Handler(Looper.MainLooper).Post(() =>
            {
                try { done.SetResult(f()); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task;
        }

        public Task OnMain(Action f) => OnMain(() => { f(); return true; });

        public Task OnMain(Func<Task> f) => OnMain<Task>(f).Unwrap();

        /// <summary>The page on top: the last dialog, else the top of the navigation.</summary>
        public Page CurrentPage => OnMain(() => App.GetDisplayedPage()).Result;

        /// <summary>Waits until probe (run on the main loop) gives a value other than null or false.</summary>
        public async Task<T> WaitFor<T>(Func<T> probe, string what, int seconds = 20)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (true)
            {
                var value = await OnMain(probe);
                if (!(value == null || value is false))
                    return value;
                if (DateTime.UtcNow > until)
                    throw new TimeoutException($"{what}: not reached; shown: {Describe(await OnMain(App.GetDisplayedPage))}");
                await Task.Delay(50);
            }
        }

        public Task<T> WaitForPage<T>(int seconds = 20) where T : Page
            => WaitFor(() => App.GetDisplayedPage() as T, typeof(T).Name, seconds);

        static string Describe(Page page) => page is MessageDialog m ? $"{m.GetType().Name} '{m.Title}': {m.Message}"
            : page is BaseProgressDialog p ? $"{p.GetType().Name} '{p.Title}': {p.Text}" : page?.GetType().Name;

        /// <summary>Presses the visible button or menu tile with this text (a title bar button: its icon) on the page shown, tabs included.</summary>
        public Task Press(string text) => WaitFor(() =>
        {
            var page = App.GetDisplayedPage();
            var all = new Element[] { page, NavigationPage.GetTitleView(page) }.Where(e => e != null).SelectMany(e => ((IElementController)e).Descendants())
                .OfType<VisualElement>().Where(e => e.IsVisible && e.IsEnabled);
            if (all.OfType<RenteRio.XamarinForms.ImageButton>().FirstOrDefault(b => b.Text == text) is RenteRio.XamarinForms.ImageButton tile)
                tile.Click();
            else if (all.OfType<Button>().FirstOrDefault(b => b.Text == text) is Button button)
                ((IButtonController)button).SendClicked();
            else
                return false;
            return true;
        }, $"button '{text}'");

        /// <summary>A keyboard-wedge scan: the barcode's digits and Enter, as key presses on the activity.</summary>
        public Task Scan(string code) => OnMain(() =>
        {
            foreach (var c in code + "\n")
                Activity.DispatchKeyEvent(new Android.Views.KeyEvent(Android.Views.KeyEventActions.Up,
                    c == '\n' ? Android.Views.Keycode.Enter : Android.Views.Keycode.Num0 + (c - '0')));
        });

        /// <summary>Picks the first item matching in the picker dialog shown and confirms it.</summary>
        public async Task Pick<TItem>(Func<TItem, bool> match)
        {
            var picker = await WaitForPage<BasePickerDialog>();
            await WaitFor(() =>
            {
                var item = (picker.ItemsSource ?? Array.Empty<object>()).OfType<TItem>().FirstOrDefault(match);
                if (item == null)
                    return false;
                picker.SelectedItem = item;
                picker.SetResult(DialogButtonType.OK);
                return true;
            }, $"{typeof(TItem).Name} in {picker.GetType().Name}");
        }

        /// <summary>Logs in as a user would: picks the user on the login page, types the password, waits for the home page (a message dialog instead throws its text).</summary>
        public async Task<MainPageView> LoginAsync(string user, string password)
        {
            await WaitFor(() =>
            {
                var users = App.GetDisplayedPage() is LoginPage login ? login.FindByName<CollectionView>("clView") : null;
                var item = (users?.ItemsSource as IEnumerable)?.OfType<User>().FirstOrDefault(u => u.UserID == user);
                if (item != null)
                    users.SelectedItem = item;
                return item;
            }, $"user {user} on the login page");
            if (!string.IsNullOrEmpty(password))
            {
                var dialog = await WaitForPage<PasswordDialog>();
                await OnMain(() => dialog.FindByName<Entry>("entryPassword").Text = password);
                await Press("Bine");
            }
            return await WaitFor(() => App.GetDisplayedPage() switch
            {
                MainPageView home => home,
                MessageDialog m => throw new InvalidOperationException($"{m.Title}: {m.Message}"),
                _ => null
            }, "home page", 60);
        }

        /// <summary>A network printer on a free loopback port: it keeps what each connection sends, one document per connection.</summary>
        public sealed class Printer : IDisposable
        {
            readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            readonly System.Collections.Generic.List<byte[]> _documents = new System.Collections.Generic.List<byte[]>();
            public Printer() { _listener.Start(); _ = Accept(); }
            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;
            public string[] Documents { get { lock (_documents) return _documents.Select(d => System.Text.Encoding.Latin1.GetString(d)).ToArray(); } }
            async Task Accept()
            {
                try
                {
                    while (true)
                    {
                        using var client = await _listener.AcceptTcpClientAsync();
                        using var ms = new MemoryStream();
                        await client.GetStream().CopyToAsync(ms);
                        lock (_documents) _documents.Add(ms.ToArray());
                    }
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { }
            }
            public void Dispose() => _listener.Stop();
        }

        public async ValueTask DisposeAsync()
        {
            _running = null;
            try
            {
                if (Activity != null)
                {
                    await OnMain(async () =>
                    {
                        await App.HomeCoordinator.EndNavigation(false);
                        var instrumentation = new Instrumentation();
                        instrumentation.CallActivityOnPause(Activity);
                        instrumentation.CallActivityOnStop(Activity);
                        instrumentation.CallActivityOnDestroy(Activity);
                    });
                }
            }
            finally
            {
                DataSource.Instance.StopDataSync();
                Looper.MainLooper?.Quit();
                _main?.Join(5000);
                if (Server != null)
                    await Server.DisposeAsync();
            }
        }
    }
}
