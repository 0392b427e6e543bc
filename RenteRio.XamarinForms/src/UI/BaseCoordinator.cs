using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RenteRio.XamarinForms.UI.Navigation
{
    /// <summary>
    /// Drives one flow of the app: StartNavigation makes a navigation page over RootPage the
    /// application's main page and EndNavigation ends the flow. Subclasses hook the start and end
    /// (subscribing and unsubscribing their messages) and the pages popped while the flow runs.
    /// RootPage and its navigation page are created once and kept across starts.
    /// </summary>
    public class BaseCoordinator<T> where T : Page, new()
    {
        T _rootPage;
        bool _started;

        public T RootPage => _rootPage ?? (_rootPage = new T());

        /// <summary>
        /// The navigation page the flow's pages are pushed on.
        /// </summary>
        public Page NavigationExtra { get; private set; }

        /// <summary>
        /// The page on top: the last modal page, else the top of the navigation stack.
        /// </summary>
        public Page CurrentPage
        {
            get
            {
                var navigation = NavigationExtra?.Navigation;
                return navigation?.ModalStack.LastOrDefault() ?? navigation?.NavigationStack.LastOrDefault() ?? (Page)RootPage;
            }
        }

        public async Task StartNavigation(object parameter = null)
        {
            var root = RootPage;
            await OnNavigationStarting();

            var navigationPage = NavigationExtra as NavigationPage;
            if (navigationPage == null)
                NavigationExtra = navigationPage = new NavigationPage(root);
            navigationPage.Popped += OnNavigationPopped;

            var application = Application.Current;
            application.ModalPopped += OnModalPopped;
            application.MainPage = navigationPage;
            _started = true;

            await OnNavigationStarted();
        }

        public async Task EndNavigation(bool animated)
        {
            if (!_started)
                return;

            _started = false;
            await OnNavigationEnding();

            if (NavigationExtra is NavigationPage navigationPage)
            {
                navigationPage.Popped -= OnNavigationPopped;
                if (animated)
                    await navigationPage.PopToRootAsync(true);
            }

            if (Application.Current != null)
                Application.Current.ModalPopped -= OnModalPopped;
        }

        protected virtual Task OnNavigationStarting()
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnNavigationStarted()
        {
            return Task.CompletedTask;
        }

        public virtual Task OnNavigationEnding()
        {
            return Task.CompletedTask;
        }

        public virtual void OnNavigationPopped(object sender, NavigationEventArgs e)
        {
        }

        public virtual void OnModalPopped(object sender, ModalPoppedEventArgs e)
        {
        }
    }
}
