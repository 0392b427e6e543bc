using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// Base of every page: a subtitle, OnLoaded once on the first appearing, and Close (also on
    /// back), which pops the page (modal or not) once CanClose agrees.
    /// </summary>
    public class BaseContentPage : ContentPage
    {
        public static readonly BindableProperty SubTitleProperty =
            BindableProperty.Create(nameof(SubTitle), typeof(string), typeof(BaseContentPage), null);

        bool _loaded;

        public string SubTitle
        {
            get { return (string)GetValue(SubTitleProperty); }
            set { SetValue(SubTitleProperty, value); }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (!_loaded)
            {
                _loaded = true;
                OnLoaded();
            }
        }

        /// <summary>
        /// Runs once, the first time the page appears.
        /// </summary>
        protected virtual void OnLoaded()
        {
        }

        /// <summary>
        /// Binds property to path on the binding context (the pages building their layout in code
        /// call it unqualified).
        /// </summary>
        public void SetBinding(BindableProperty property, string path)
        {
            SetBinding(property, new Binding(path));
        }

        /// <summary>
        /// Asked by Close before the page leaves; false keeps it.
        /// </summary>
        public virtual Task<bool> CanClose()
        {
            return Task.FromResult(true);
        }

        public async Task Close()
        {
            if (!await CanClose())
                return;

            await RemoveFromNavigation();
        }

        /// <summary>
        /// Back leaves a pushed page through Close, so CanClose runs first; on a root page it does
        /// what the platform does.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            var navigation = Navigation;
            bool pushed = navigation.ModalStack.Contains(this) || (navigation.NavigationStack.Count > 1 && navigation.NavigationStack[navigation.NavigationStack.Count - 1] == this);
            if (!pushed)
                return base.OnBackButtonPressed();

            _ = Close();
            return true;
        }

        internal async Task RemoveFromNavigation()
        {
            var navigation = Navigation;

            if (navigation.ModalStack.Count > 0 && navigation.ModalStack[navigation.ModalStack.Count - 1] == this)
                await navigation.PopModalAsync(false);
            else if (navigation.NavigationStack.Count > 0 && navigation.NavigationStack[navigation.NavigationStack.Count - 1] == this)
                await navigation.PopAsync(false);
            else
                navigation.RemovePage(this);
        }
    }
}
