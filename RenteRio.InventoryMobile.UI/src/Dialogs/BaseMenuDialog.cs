/*
 * Lays out a modal menu in code: a bold title, one button per (item, text) pair in the order
 * given, then the cancel button last. Callers should read SelectedMenuItem only after a true
 * close, because cancelling leaves it at default(TMenuItem).
 */
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    /// <summary>
    /// A menu shown as a dialog: one button per item and a cancel button. Choosing an item sets
    /// SelectedMenuItem and closes with true; cancelling closes with false.
    /// </summary>
    public class BaseMenuDialog<TMenuItem> : BaseDialog
    {
        public TMenuItem SelectedMenuItem { get; private set; }

        public BaseMenuDialog(string title, params (TMenuItem item, string text)[] items)
        {
            CanGoBack = true;
            var buttons = new StackLayout();
            buttons.Children.Add(new Label { Text = title, FontSize = 18, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center });

            // The deconstructed item is a new variable on each pass, so every click handler stores
            // its own item rather than the last one in the list.
            foreach (var (item, text) in items)
            {
                var button = new Button { Text = text };
                button.Clicked += async (s, e) =>
                {
                    SelectedMenuItem = item;
                    await Close(true);
                };
                buttons.Children.Add(button);
            }

            var cancel = new Button { Text = "Renunță" };
            cancel.SetDynamicResource(BackgroundColorProperty, "DialogButtonBackground");
            cancel.Clicked += async (s, e) => await Close(false);
            buttons.Children.Add(cancel);

            // Translucent black dims the page behind the centred white frame.
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.4);
            Content = new Frame { Margin = new Thickness(10), BackgroundColor = Color.White, CornerRadius = 10, VerticalOptions = LayoutOptions.Center, Content = buttons };
        }
    }
}
