using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A dialog that runs Do once it is shown, showing Text and Progress while it works. Do's
    /// DoResult closes the dialog with its result (First on success); a null result leaves it open
    /// on the message or error Do raised, until the user picks a button. An exception from Do shows
    /// ErrorTitleText with the message and Retry (runs Do again) and Abort (closes with Abort).
    /// </summary>
    public class BaseProgressDialog : BaseMessageDialog
    {
        const DialogButtonType RetryResult = (DialogButtonType)100;

        readonly Label _text = new Label { Margin = new Thickness(10, 0), FontSize = 16 };
        readonly ProgressBar _progress = new ProgressBar { Margin = new Thickness(10) };
        DialogIcon _icon;

        public BaseProgressDialog(DialogIcon icon) : base(icon)
        {
            _icon = icon;
            Content = new StackLayout { Children = { _text, _progress } };
        }

        public string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public double Progress
        {
            get { return _progress.Progress; }
            set { _progress.Progress = value; }
        }

        public bool ShowProgress
        {
            get { return _progress.IsVisible; }
            set { _progress.IsVisible = value; }
        }

        public string RetryButtonText { get; set; } = "Reîncearcă";
        public string AbortButtonText { get; set; } = "Renunță";
        public string CancelButtonText { get; set; } = "Renunță";
        public string ErrorTitleText { get; set; } = "Eroare";

        /// <summary>
        /// The work; runs each time the dialog starts or the user retries.
        /// </summary>
        protected virtual Task<DoResult> Do()
        {
            return Task.FromResult(new DoResult());
        }

        /// <summary>
        /// Shows a message with its own buttons; the dialog closes with the one pressed.
        /// </summary>
        protected void ShowMessage(DialogIcon icon, Color textColor, string title, string text, DialogButton[] buttons)
        {
            SetDialogIcon(icon);
            Title = title;
            Text = text;
            _text.TextColor = textColor;
            ShowProgress = false;
            SetButtons(buttons);
        }

        /// <summary>
        /// Shows the error with Retry and Abort, and the given buttons after them.
        /// </summary>
        protected void RaiseError(string message, DialogButton[] buttons = null)
        {
            ShowMessage(DialogIcon.Error, Color.Red, ErrorTitleText, message,
                new DialogButton[] { (RetryResult, RetryButtonText), (DialogButtonType.Abort, AbortButtonText) }
                    .Concat(buttons ?? new DialogButton[0]).ToArray());
        }

        protected override void OnShown()
        {
            base.OnShown();
            Run();
        }

        protected override Task<bool> OnClosing(DialogButtonType result)
        {
            if (result == RetryResult)
            {
                Run();
                return Task.FromResult(false);
            }

            return base.OnClosing(result);
        }

        async void Run()
        {
            SetDialogIcon(_icon);
            _text.TextColor = Color.Default;
            SetButtons(new DialogButton[] { (DialogButtonType.Cancel, CancelButtonText) });

            try
            {
                var result = await Do();
                if (result?.Result != null)
                    await Close(result.Result.Value);
            }
            catch (Exception ex)
            {
                RaiseError(ex.Message);
            }
        }
    }
}
