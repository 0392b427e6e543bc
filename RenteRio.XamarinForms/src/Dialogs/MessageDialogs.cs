/*
 * Builds modal message and input dialogs on top of BaseMessageDialog. Each static Show helper
 * picks an icon and hands its buttons to MessageDialog.Show. When the caller passes no buttons,
 * MessageDialog.Show substitutes that dialog kind's default buttons. The helpers then show the
 * dialog on the given INavigation and return the button type it closes with. NumericInput and
 * StringInput replace the message label with an Entry. Pressing Enter in that Entry reports the
 * first button, the same as pressing it.
 */
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A message dialog: icon, title, text and buttons. Show returns the button pressed; a plain
    /// text button returns its position's result (Yes/OK first, No second, Cancel third).
    /// </summary>
    public class MessageDialog : BaseMessageDialog
    {
        /// <summary>
        /// The title goes on the page, and the message both into Message and into a 16-point label
        /// with a 10-unit margin that becomes the whole content.
        /// </summary>
        public MessageDialog(DialogIcon icon, string title, string message, DialogButton[] buttons) : base(icon, buttons)
        {
            Title = title;
            Message = message;
            Content = new Label { Text = message, Margin = new Thickness(10), FontSize = 16 };
        }

        public string Message { get; }

        /// <summary>
        /// Buttons null or empty means the defaults are used. For example, QuestionDialog called
        /// with no buttons gets Da (Yes) and Renunță (Cancel). Any non-empty array replaces the
        /// defaults entirely rather than adding to them.
        /// </summary>
        internal static Task<DialogButtonType> Show(INavigation navigation, DialogIcon icon, string title, string message, bool canDissmiss, DialogButton[] buttons, params DialogButton[] defaults)
        {
            return new MessageDialog(icon, title, message, buttons != null && buttons.Length > 0 ? buttons : defaults).Show(navigation, canDissmiss);
        }
    }

    /// <summary>
    /// Shown with the Information icon; with no buttons it has a single plain "Bine" button.
    /// </summary>
    public static class InformationDialog
    {
        /// <summary>
        /// Overloads without canDissmiss pass false.
        /// </summary>
        public static Task<DialogButtonType> Show(INavigation navigation, string title, string message, params DialogButton[] buttons)
            => Show(navigation, title, message, false, buttons);

        public static Task<DialogButtonType> Show(INavigation navigation, string title, string message, bool canDissmiss, params DialogButton[] buttons)
            => MessageDialog.Show(navigation, DialogIcon.Information, title, message, canDissmiss, buttons, "Bine");
    }

    /// <summary>
    /// Same as InformationDialog but with the Warning icon.
    /// </summary>
    public static class WarningDialog
    {
        public static Task<DialogButtonType> Show(INavigation navigation, string title, string message, params DialogButton[] buttons)
            => Show(navigation, title, message, false, buttons);

        public static Task<DialogButtonType> Show(INavigation navigation, string title, string message, bool canDissmiss, params DialogButton[] buttons)
            => MessageDialog.Show(navigation, DialogIcon.Warning, title, message, canDissmiss, buttons, "Bine");
    }

    /// <summary>
    /// Error icon, with "Bine" as the default button. In the Negative/Positive/Neutral overload,
    /// buttons with null text are dropped. If all three texts are null, the array is empty and the
    /// "Bine" default is shown instead. A call with just two button strings resolves to the
    /// Cancel/OK overload, because C# prefers the candidate that needs no default argument.
    /// </summary>
    public static class ErrorDialog
    {
        public static Task<DialogButtonType> Show(INavigation navigation, string title, string message, params DialogButton[] buttons)
            => Show(navigation, title, message, false, buttons);

        public static Task<DialogButtonType> Show(INavigation navigation, string title, string message, bool canDissmiss, params DialogButton[] buttons)
            => MessageDialog.Show(navigation, DialogIcon.Error, title, message, canDissmiss, buttons, "Bine");

        /// <summary>
        /// btnCancel closes the dialog with Cancel, btnTextOK with OK.
        /// </summary>
        public static Task<DialogButtonType> Show(INavigation navigation, string title, string message, bool canDissmiss, string btnCancel, string btnTextOK)
            => Show(navigation, title, message, canDissmiss, (DialogButtonType.Cancel, btnCancel), (DialogButtonType.OK, btnTextOK));

        /// <summary>
        /// negativeButtonText closes the dialog with Negative, positiveButtonText with Positive and
        /// neutralButtonText, when given, with Neutral.
        /// </summary>
        public static Task<DialogButtonType> Show(INavigation navigation, string title, string message, bool canDissmiss, string negativeButtonText, string positiveButtonText, string neutralButtonText = null)
            => Show(navigation, title, message, canDissmiss, new DialogButton[] { (DialogButtonType.Negative, negativeButtonText), (DialogButtonType.Positive, positiveButtonText), (DialogButtonType.Neutral, neutralButtonText) }
                .Where(b => b.Text != null).ToArray());
    }

    /// <summary>
    /// Without buttons it asks Da (Yes) / Renunță (Cancel).
    /// </summary>
    public static class QuestionDialog
    {
        /// <summary>
        /// Passes canDissmiss false to the full overload.
        /// </summary>
        public static Task<DialogButtonType> Show(INavigation navigation, string title, string message, params DialogButton[] buttons)
            => Show(navigation, title, message, false, buttons);

        /// <summary>
        /// The two defaults are typed, so the result is Yes or Cancel regardless of position.
        /// </summary>
        public static Task<DialogButtonType> Show(INavigation navigation, string title, string message, bool canDissmiss, params DialogButton[] buttons)
            => MessageDialog.Show(navigation, DialogIcon.Question, title, message, canDissmiss, buttons, (DialogButtonType.Yes, "Da"), (DialogButtonType.Cancel, "Renunță"));
    }

    /// <summary>
    /// Asks for a number; OK (first button) or Enter accepts, the second button cancels.
    /// </summary>
    public class NumericInput : BaseMessageDialog
    {
        /// <summary>
        /// Numeric keyboard, right-aligned text; the Entry is the whole dialog content.
        /// </summary>
        readonly Entry _entry = new Entry { Keyboard = Keyboard.Numeric, Margin = new Thickness(10), HorizontalTextAlignment = TextAlignment.End };

        /// <summary>
        /// Assigning Value here writes the start number into the Entry, so a default of 0 shows
        /// "0".
        /// </summary>
        public NumericInput(DialogIcon Icon, string Title, double Value = 0)
            : base(Icon, (DialogButtonType.First, "Bine"), (DialogButtonType.Second, "Renunță"))
        {
            this.Title = Title;
            this.Value = Value;
            // Enter reports the first button, just as tapping "Bine" does.
            _entry.Completed += (s, e) => SetResult(DialogButtonType.First);
            Content = _entry;
        }

        /// <summary>
        /// Uses the Number icon.
        /// </summary>
        public NumericInput(string Title, double Value) : this(DialogIcon.Number, Title, Value)
        {
        }

        public double Value
        {
            // Text that does not parse reads as 0, so callers should not read Value after a
            // refused close. NumberStyles.Float allows a sign, a decimal point and an exponent but
            // no group separators. In a culture whose group separator is "." and decimal is ",",
            // "1.000" therefore fails to parse.
            get { return double.TryParse(_entry.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out var v) ? v : 0; }
            // Formats with the same current culture the getter parses with, so a value written
            // here reads back unchanged.
            set { _entry.Text = value.ToString(System.Globalization.CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// The first button is refused while the text is not a number.
        /// </summary>
        protected override Task<bool> OnClosing(DialogButtonType result)
        {
            // Any other button (cancel) always closes. The first button closes only when the text
            // parses by the same rules as Value.
            return Task.FromResult(result != DialogButtonType.First ||
                double.TryParse(_entry.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out _));
        }
    }

    /// <summary>
    /// Asks for a text; OK (first button) or Enter accepts, the second button cancels.
    /// </summary>
    public class StringInput : BaseMessageDialog
    {
        /// <summary>
        /// Default keyboard; Keyboard, IsPassword and HorizontalTextAlignment below pass straight
        /// through to this Entry.
        /// </summary>
        readonly Entry _entry = new Entry { Margin = new Thickness(10) };

        /// <summary>
        /// Value is assigned after the Entry exists, so the start text shows when the dialog opens.
        /// </summary>
        public StringInput(DialogIcon icon, string title, string value)
            : base(icon, (DialogButtonType.First, "Bine"), (DialogButtonType.Second, "Renunță"))
        {
            Title = title;
            Value = value;
            // Enter reports the first button; no validation is applied to the text.
            _entry.Completed += (s, e) => SetResult(DialogButtonType.First);
            Content = _entry;
        }

        /// <summary>
        /// Reads the Entry live, so after the dialog closes it holds what the user typed.
        /// </summary>
        public string Value
        {
            get { return _entry.Text; }
            set { _entry.Text = value; }
        }

        public Keyboard Keyboard
        {
            get { return _entry.Keyboard; }
            set { _entry.Keyboard = value; }
        }

        public bool IsPassword
        {
            get { return _entry.IsPassword; }
            set { _entry.IsPassword = value; }
        }

        public TextAlignment HorizontalTextAlignment
        {
            get { return _entry.HorizontalTextAlignment; }
            set { _entry.HorizontalTextAlignment = value; }
        }
    }
}
