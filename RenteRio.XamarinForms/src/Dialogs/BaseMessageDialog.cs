/*
 * Builds a dialog whose frame stacks a header (the icon and the bound Title), the body a subclass
 * fills through Content, a busy indicator bound to IsBusy, and a row of buttons. Each button's
 * command calls SetResult, which asks OnClosing and, if it agrees, closes through DialogPage.Close
 * with that button's result. SetButtons and SetDialogIcon can be called again to change the dialog
 * while it is shown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A dialog with an icon and title in its header, the subclass's content as body and a row of
    /// buttons. A button (or SetResult) closes the dialog with its result once OnClosing agrees.
    /// </summary>
    public class BaseMessageDialog : DialogPage<DialogButtonType>
    {
        public static readonly BindableProperty DialogBackgroundColorProperty =
            BindableProperty.Create(nameof(DialogBackgroundColor), typeof(Color), typeof(BaseMessageDialog), Color.White);

        /// <summary>
        /// Results for buttons that have no type of their own, chosen by position. A fourth or
        /// later untyped button is clamped to Third.
        /// </summary>
        static readonly DialogButtonType[] Positions = { DialogButtonType.First, DialogButtonType.Second, DialogButtonType.Third };

        readonly Label _icon = new Label { FontFamily = "Icons", FontSize = 28, VerticalOptions = LayoutOptions.Center };
        readonly Label _title = new Label { FontSize = 18, FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.Center };
        readonly StackLayout _buttons = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.End };
        /// <summary>
        /// Set while a close is being decided, so a second tap during an awaited OnClosing does not
        /// start another close.
        /// </summary>
        bool _closing;

        public BaseMessageDialog() : this(DialogIcon.None)
        {
        }

        public BaseMessageDialog(DialogIcon icon, params DialogButton[] buttons)
        {
            var header = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(10), Children = { _icon, _title } };
            var busy = new ActivityIndicator();
            _title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            busy.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(nameof(IsBusy), source: this));

            var frame = new Frame
            {
                Padding = 0,
                CornerRadius = 8,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(16),
                Content = new StackLayout { Spacing = 0, Children = { header, Body, busy, _buttons } }
            };
            // The frame's background follows DialogBackgroundColor, white by default, while the
            // page around it keeps DialogPage's translucent backdrop.
            frame.SetBinding(VisualElement.BackgroundColorProperty, new Binding(nameof(DialogBackgroundColor), source: this));

            SetFrame(frame);
            SetDialogIcon(icon);
            SetButtons(buttons);
        }

        public BaseMessageDialog(DialogIcon icon, string title, params DialogButton[] buttons) : this(icon, buttons)
        {
            Title = title;
        }

        public Color DialogBackgroundColor
        {
            get { return (Color)GetValue(DialogBackgroundColorProperty); }
            set { SetValue(DialogBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The buttons shown, in order; a button without a result of its own gets its position's.
        /// </summary>
        public IReadOnlyList<Button> Buttons => _buttons.Children.OfType<Button>().ToList();

        public void SetDialogIcon(DialogIcon icon)
        {
            _icon.Text = icon?.Glyph;
            // A null icon or DialogIcon.None gives no glyph and hides the label.
            _icon.IsVisible = !string.IsNullOrEmpty(_icon.Text);
        }

        protected void SetButtons(IEnumerable<DialogButton> buttons)
        {
            // Clearing first lets a caller replace the whole row, as a progress dialog does when
            // it shows an error. A null list leaves no buttons.
            _buttons.Children.Clear();
            int position = 0;

            foreach (var b in buttons ?? Enumerable.Empty<DialogButton>())
            {
                // Buttons "Da" and "Nu" with no types close with First and Second, while a button
                // typed Cancel keeps Cancel whatever its position. The local copy gives each
                // command its own result.
                var result = b.Type != DialogButtonType.None ? b.Type : Positions[System.Math.Min(position, Positions.Length - 1)];
                var button = new Button { Text = b.Text, Command = new Command(() => SetResult(result)) };
                // Colors are applied only when given, so other buttons keep the platform's default
                // look.
                if (b.BackgroundColor != Color.Default) button.BackgroundColor = b.BackgroundColor;
                if (b.TextColor != Color.Default) button.TextColor = b.TextColor;
                _buttons.Children.Add(button);
                position++;
            }
        }

        /// <summary>
        /// Closes the dialog with result, unless OnClosing keeps it open.
        /// </summary>
        public async void SetResult(DialogButtonType result)
        {
            if (_closing)
                return;

            _closing = true;
            try
            {
                if (await OnClosing(result))
                    await Close(result);
            }
            finally
            {
                // Cleared even when OnClosing keeps the dialog open or throws, so the buttons work
                // again afterwards.
                _closing = false;
            }
        }

        /// <summary>
        /// Asked before the dialog closes with result; false keeps it open.
        /// </summary>
        protected virtual Task<bool> OnClosing(DialogButtonType result)
        {
            return Task.FromResult(true);
        }
    }
}
