// Stand-in for FormsAppCompatActivity and the Android Platform's navigation (Xamarin.Forms.Platform.Android):
// the app's life cycle follows the activity's (start, sleep, resume), and the page shown is tracked
// as Android's renderers track it: the main page, modal pages, navigation and tab pages get their
// Appearing and Disappearing, the app's exported renderers are made for what they show, and alerts,
// action sheets and prompts stay open in Platform.OpenDialogs until answered through their SetResult.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        Application application;
        HeadlessPlatform platform;
        bool started;

        /// <summary>
        /// In this stub this property and ToolbarResource are only stored and nothing reads them;
        /// the real FormsAppCompatActivity inflates these layout resources for its toolbar and tab
        /// bar.
        /// </summary>
        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>
        /// Here OnCreate only forwards to Activity.OnCreate; the real FormsAppCompatActivity's
        /// OnCreate also builds the native layout that holds the Forms pages.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState) => base.OnCreate(savedInstanceState);

        protected void LoadApplication(Application application)
        {
            if (!Forms.IsInitialized)
                throw new InvalidOperationException("Call Forms.Init (Activity, Bundle) before LoadApplication.");
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            platform?.Dispose();
            platform = new HeadlessPlatform(application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (application == null)
                return;
            if (!started)
            {
                started = true;
                application.SendStart();
            }
            else
            {
                application.SendResume();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            application?.SendSleep();
        }

        protected override void OnDestroy()
        {
            platform?.Dispose();
            platform = null;
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            if (platform != null && platform.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }
    }

    internal sealed class HeadlessPlatform : INavigation, IDisposable
    {
        readonly Application app;
        readonly List<Page> modals = new List<Page>();
        readonly HashSet<Page> hooked = new HashSet<Page>();
        Page root;

        public HeadlessPlatform(Application app)
        {
            this.app = app;
            app.NavigationProxy.Inner = this;
            app.PropertyChanged += OnAppPropertyChanged;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (s, a) => Open(a, a.Result.Task, $"{a.Title}: {a.Message} [{a.Accept}|{a.Cancel}]"));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (s, a) => Open(a, a.Result.Task, $"{a.Title}: [{string.Join("|", a.Buttons ?? Array.Empty<string>())}|{a.Cancel}]"));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (s, a) => Open(a, a.Result.Task, $"{a.Title}: {a.Message}"));
            SetRoot(app.MainPage);
        }

        void Open(object dialog, Task answered, string text)
        {
            if (Application.Current == app)
                Platform.Open(dialog, answered, text);
        }

        Page Current => modals.Count > 0 ? modals[modals.Count - 1] : root;

        public IReadOnlyList<Page> ModalStack => modals.ToArray();

        public IReadOnlyList<Page> NavigationStack => Array.Empty<Page>();

        public void Dispose()
        {
            app.PropertyChanged -= OnAppPropertyChanged;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(this, Page.PromptSignalName);
            if (app.NavigationProxy.Inner == this)
                app.NavigationProxy.Inner = null;
        }

        public bool SendBackButtonPressed() => Current?.SendBackButtonPressed() ?? false;

        void OnAppPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage) && app.MainPage != root)
                SetRoot(app.MainPage);
        }

        /// <summary>A new main page replaces everything shown; it appears once the main loop runs, as after the first layout.</summary>
        void SetRoot(Page page)
        {
            foreach (var shown in new List<Page>(modals) { root })
                if (shown != null)
                    ((IPageController)shown).SendDisappearing();
            modals.Clear();
            root = page;
            if (page != null)
                MainThread.Post(() =>
                {
                    if (root == page && modals.Count == 0)
                        Appear(page);
                });
        }

        void Appear(Page page)
        {
            Console.WriteLine("[Xamarin.Forms] shown: " + Leaf(page).GetType().Name);
            Hook(page);
            Platform.Attach(page);
            ((IPageController)page).SendAppearing();
        }

        static Page Leaf(Page page) => page is IPageContainer<Page> c && c.CurrentPage != null ? Leaf(c.CurrentPage) : page;

        /// <summary>Follows the navigation and tab pages inside a shown page.</summary>
        void Hook(Page page)
        {
            if (!hooked.Add(page))
            {
                if (page is IPageContainer<Page> c && c.CurrentPage != null)
                    Hook(c.CurrentPage);
                return;
            }
            page.DescendantAdded += (s, e) =>
            {
                if (IsShown(page))
                    Platform.Attach(e.Element);
            };
            if (page is NavigationPage nav)
            {
                nav.Pushed += (s, e) =>
                {
                    var stack = nav.Navigation.NavigationStack;
                    if (!IsShown(nav))
                        return;
                    if (stack.Count > 1)
                        ((IPageController)stack[stack.Count - 2]).SendDisappearing();
                    Appear(e.Page);
                };
                nav.Popped += (s, e) => Swap(nav, e.Page);
                nav.PoppedToRoot += (s, e) =>
                {
                    if (e is PoppedToRootEventArgs p)
                        foreach (var popped in p.PoppedPages)
                            ((IPageController)popped).SendDisappearing();
                    Swap(nav, null);
                };
            }
            else if (page is MultiPage<Page> tabs)
            {
                tabs.PropertyChanging += (s, e) =>
                {
                    if (e.PropertyName == nameof(MultiPage<Page>.CurrentPage) && tabs.CurrentPage != null && IsShown(tabs))
                        ((IPageController)tabs.CurrentPage).SendDisappearing();
                };
                tabs.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == nameof(MultiPage<Page>.CurrentPage) && tabs.CurrentPage != null && IsShown(tabs))
                        Appear(tabs.CurrentPage);
                };
            }
            if (page is IPageContainer<Page> container && container.CurrentPage != null)
                Hook(container.CurrentPage);
        }

        void Swap(NavigationPage nav, Page gone)
        {
            if (!IsShown(nav))
                return;
            if (gone != null)
                ((IPageController)gone).SendDisappearing();
            if (nav.CurrentPage != null)
                Appear(nav.CurrentPage);
        }

        /// <summary>True when the page is the one shown or lies on the way to it.</summary>
        bool IsShown(Page page)
        {
            for (Element e = page; e != null; e = e.Parent)
            {
                if (e == Current)
                    return true;
                if (e.Parent is IPageContainer<Page> c && c.CurrentPage != e)
                    return false;
            }
            return false;
        }

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        /// <summary>
        /// This stub ignores the animated flag and returns a task that is already complete; on
        /// Android, Xamarin.Forms finishes the push after its native transition, so code awaiting
        /// it resumes later there than here.
        /// </summary>
        public Task PushModalAsync(Page page, bool animated)
        {
            var current = Current;
            if (current != null)
                ((IPageController)current).SendDisappearing();
            modals.Add(page);
            Appear(page);
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        /// <summary>
        /// This stub also ignores animated and hands back a completed task at once, where the real
        /// platform awaits the modal's dismissal.
        /// </summary>
        public Task<Page> PopModalAsync(bool animated)
        {
            if (modals.Count == 0)
                throw new InvalidOperationException("PopModalAsync failed because modal stack is currently empty.");
            var modal = modals[modals.Count - 1];
            modals.RemoveAt(modals.Count - 1);
            ((IPageController)modal).SendDisappearing();
            if (Current != null)
                Appear(Current);
            return Task.FromResult(modal);
        }

        public void InsertPageBefore(Page page, Page before) => throw new InvalidOperationException("InsertPageBefore is not supported globally on Android, please use a NavigationPage.");

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated) => throw new InvalidOperationException("PopAsync is not supported globally on Android, please use a NavigationPage.");

        public Task PopToRootAsync() => PopToRootAsync(true);

        public Task PopToRootAsync(bool animated) => throw new InvalidOperationException("PopToRootAsync is not supported globally on Android, please use a NavigationPage.");

        public Task PushAsync(Page page) => PushAsync(page, true);

        public Task PushAsync(Page page, bool animated) => throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");

        public void RemovePage(Page page) => throw new InvalidOperationException("RemovePage is not supported globally on Android, please use a NavigationPage.");
    }
}
