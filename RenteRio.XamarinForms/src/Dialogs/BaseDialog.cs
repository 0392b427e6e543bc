using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A modal page: Show pushes it on the caller's navigation and completes with the result the
    /// dialog was closed with, once it is off the stack. The content a subclass sets goes into the
    /// dialog's body; the frame around it stays. Like a dialog window, it stays shown under a dialog
    /// shown over it: it neither disappears nor appears again (running its set-up once more).
    /// </summary>
    public class DialogPage<TResult> : BaseContentPage, IDialogPage, IPageController
    {
        TaskCompletionSource<TResult> _result;
        INavigation _navigation;
        IDialogPage _below;
        readonly ContentView _body = new ContentView();
        View _frame;

        public DialogPage()
        {
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.4);
            SetFrame(new Frame { Padding = 0, CornerRadius = 8, Margin = new Thickness(16), VerticalOptions = LayoutOptions.Center, Content = _body });
        }

        /// <summary>
        /// When true the back button closes the dialog (with the default result); otherwise back is
        /// ignored.
        /// </summary>
        public bool CanGoBack { get; set; }

        protected ContentView Body => _body;

        /// <summary>
        /// Sets the layout that holds the body; the page's Content stays this layout.
        /// </summary>
        protected void SetFrame(View frame)
        {
            var body = _body.Content;
            _frame = frame;
            Content = frame;
            _body.Content = body;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == ContentProperty.PropertyName && _frame != null && Content != _frame)
            {
                var body = Content;
                Content = _frame;
                _body.Content = body;
            }
        }

        /// <param name="canDissmiss">The back button closes the dialog (as CanGoBack).</param>
        public async Task<TResult> Show(INavigation navigation, bool canDissmiss = false)
        {
            _result = new TaskCompletionSource<TResult>();
            _navigation = navigation;
            CanGoBack |= canDissmiss;
            _below = navigation.ModalStack.LastOrDefault() as IDialogPage;
            if (_below != null)
                _below.Covers++;
            await navigation.PushModalAsync(this, false);

            // Dialogs this one opens on its own Navigation go on the same stack.
            if (Navigation is Xamarin.Forms.Internals.NavigationProxy proxy && proxy.Inner == null && proxy != navigation)
                proxy.Inner = navigation;

            OnShown();

            return await _result.Task;
        }

        /// <summary>
        /// Called once the dialog is on the navigation stack.
        /// </summary>
        protected virtual void OnShown()
        {
        }

        /// <summary>
        /// Takes the dialog off the navigation it was shown on and completes Show with result.
        /// </summary>
        public async Task Close(TResult result)
        {
            if (_navigation != null && _navigation.ModalStack.Contains(this))
            {
                if (_navigation.ModalStack[_navigation.ModalStack.Count - 1] == this)
                    await _navigation.PopModalAsync(false);
                else
                    _navigation.RemovePage(this);
            }
            if (_below != null)
                _below.Covers--;
            _below = null;

            _result?.TrySetResult(result);
        }

        int IDialogPage.Covers { get; set; }

        void IPageController.SendAppearing()
        {
            if (((IDialogPage)this).Covers == 0)
                SendAppearing();
        }

        void IPageController.SendDisappearing()
        {
            if (((IDialogPage)this).Covers == 0)
                SendDisappearing();
        }

        public new Task Close()
        {
            return Close(default(TResult));
        }

        protected override bool OnBackButtonPressed()
        {
            if (CanGoBack)
                _ = Close();

            return true;
        }
    }

    interface IDialogPage
    {
        /// <summary>
        /// How many dialogs are shown over this one.
        /// </summary>
        int Covers { get; set; }
    }

    /// <summary>
    /// A dialog closed with true (done) or false (dismissed).
    /// </summary>
    public class BaseDialog : DialogPage<bool>
    {
    }
}
