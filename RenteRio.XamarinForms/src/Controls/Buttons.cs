/*
 * Supplies four small controls: a tappable image-and-text tile, a toggle button, a button with an
 * extra click event, and an empty-list placeholder. ImageButton and CollectionViewEmptyView build
 * their content from child views in the constructor. They create their properties through
 * Bp.Create, so each change calls Update, which copies the text, colour, size and image values
 * onto those children. ImageButton keeps Command apart so it can follow the command's
 * CanExecuteChanged. OnOffButton redraws through its own IsOn callback.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A tile: an image over a text. A tap raises OnClick and runs Command; like a Button, it is
    /// enabled only while its Command can execute.
    /// </summary>
    public class ImageButton : ContentView, IUpdatable
    {
        public static readonly BindableProperty TextProperty = Bp.Create<ImageButton, string>(nameof(Text));
        public static readonly BindableProperty TextColorProperty = Bp.Create<ImageButton, Color>(nameof(TextColor), Color.Default);
        public static readonly BindableProperty FontSizeProperty = Bp.Create<ImageButton, double>(nameof(FontSize), 14d);
        public static readonly BindableProperty ImageSourceProperty = Bp.Create<ImageButton, ImageSource>(nameof(ImageSource));
        public static readonly BindableProperty ImageSizeProperty = Bp.Create<ImageButton, double>(nameof(ImageSize), 32d);
        public static readonly BindableProperty ImageTintColorProperty = Bp.Create<ImageButton, Color>(nameof(ImageTintColor), Color.Default);
        /// <summary>
        /// Command is not made with Bp.Create because a change of command must move the
        /// CanExecuteChanged subscription, not just redraw.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ImageButton),
            propertyChanged: (b, o, n) => ((ImageButton)b).CommandChanged((ICommand)o, (ICommand)n));

        readonly Image _image = new Image { HorizontalOptions = LayoutOptions.Center };
        readonly Label _text = new Label { HorizontalTextAlignment = TextAlignment.Center };

        public event EventHandler OnClick;

        public ImageButton()
        {
            var tap = new TapGestureRecognizer();
            // Tapping anywhere on the tile, whether image, text or padding, goes through Click.
            tap.Tapped += (s, e) => Click();
            GestureRecognizers.Add(tap);
            Content = new StackLayout { Padding = new Thickness(8), Children = { _image, _text } };
            // Applies the default values once, because property-changed callbacks do not run for
            // defaults.
            Update(null);
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        public double ImageSize { get => (double)GetValue(ImageSizeProperty); set => SetValue(ImageSizeProperty, value); }
        public Color ImageTintColor { get => (Color)GetValue(ImageTintColorProperty); set => SetValue(ImageTintColorProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }

        public void Click()
        {
            // Click is public, so this check also stops calls made from code while the command
            // cannot execute.
            if (!IsEnabled)
                return;

            OnClick?.Invoke(this, EventArgs.Empty);
            // CanExecute is asked again here because it can change without the command raising
            // CanExecuteChanged.
            if (Command?.CanExecute(null) == true)
                Command.Execute(null);
        }

        void CommandChanged(ICommand oldCommand, ICommand newCommand)
        {
            // The old command is unhooked so it no longer toggles this tile, and the new one is
            // hooked. The state is then read at once, so the tile matches the new command
            // immediately.
            if (oldCommand != null)
                oldCommand.CanExecuteChanged -= CanExecuteChanged;
            if (newCommand != null)
                newCommand.CanExecuteChanged += CanExecuteChanged;
            CanExecuteChanged(newCommand, EventArgs.Empty);
        }

        void CanExecuteChanged(object sender, EventArgs e)
        {
            // With no command the tile is enabled; otherwise IsEnabled follows CanExecute(null).
            IsEnabled = Command?.CanExecute(null) ?? true;
        }

        public void Update(string propertyName)
        {
            _text.Text = Text;
            _text.TextColor = TextColor;
            _text.FontSize = FontSize;
            _image.Source = ImageSource;
            // ImageSize sets both the width and the height, so the image box is always square.
            _image.WidthRequest = _image.HeightRequest = ImageSize;
        }
    }

    /// <summary>
    /// A button that switches IsOn at each click; Index tells a row of them apart.
    /// </summary>
    public class OnOffButton : Button
    {
        /// <summary>
        /// IsOn is two-way so that the toggle made by a click reaches the bound source.
        /// </summary>
        public static readonly BindableProperty IsOnProperty =
            BindableProperty.Create(nameof(IsOn), typeof(bool), typeof(OnOffButton), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((OnOffButton)b).Show());

        public OnOffButton()
        {
            // Each click flips IsOn, and the property callback then redraws the button.
            Clicked += (s, e) => IsOn = !IsOn;
            // Show runs here because the callback does not fire for the default value false.
            Show();
        }

        public bool IsOn { get => (bool)GetValue(IsOnProperty); set => SetValue(IsOnProperty, value); }

        public int Index { get; set; }

        void Show()
        {
            // The off state is drawn at half opacity, and the button stays clickable.
            Opacity = IsOn ? 1 : 0.5;
        }
    }

    /// <summary>
    /// A button that also raises OnClick when clicked.
    /// </summary>
    public class ButtonEx : Button
    {
        public event EventHandler OnClick;

        public ButtonEx()
        {
            // Forwards Clicked with the same EventArgs and this button as the sender.
            Clicked += (s, e) => OnClick?.Invoke(this, e);
        }
    }

    /// <summary>
    /// What a list shows when it has no items: EmptyText, centred.
    /// </summary>
    public class CollectionViewEmptyView : ContentView, IUpdatable
    {
        public static readonly BindableProperty EmptyTextProperty = Bp.Create<CollectionViewEmptyView, string>(nameof(EmptyText), "Nu există înregistrări");
        public static readonly BindableProperty FontSizeProperty = Bp.Create<CollectionViewEmptyView, double>(nameof(FontSize), 16d);

        readonly Label _label = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center };

        public CollectionViewEmptyView()
        {
            Content = _label;
            // Applies the default text and font size, since callbacks do not fire for default
            // values.
            Update(null);
        }

        public string EmptyText { get => (string)GetValue(EmptyTextProperty); set => SetValue(EmptyTextProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }

        public void Update(string propertyName)
        {
            _label.Text = EmptyText;
            _label.FontSize = FontSize;
        }
    }
}
