/*
 * Builds, in code, the item template for the return-exit view's list. Each row is a frame whose
 * border color follows whether the item was last edited. Tapping a row sends the item's Id to the
 * ancestor IesiriReturViewModel's OnItemSelectedCommand. Converters are looked up by key, first in
 * the page's resources and then in the application's.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri;

public partial class IesireReturView : BaseContentPage, IBarcodeScanner, IHasCollectionView
{
    #region: Properties

    #endregion

    #region: Constructors

    #endregion

    #region: Templates

    private DataTemplate CreateReturItemTemplate()
    {
        // The factory lambda runs once for each realized row, so every row gets its own frame,
        // gesture and labels bound to that row's item.
        return new DataTemplate(() =>
        {
            var frame = new Frame
            {
                Padding = new Thickness(8d),
                CornerRadius = 0f
            };
            frame.SetBinding(Frame.BorderColorProperty, new Binding("IsLastEditedItem", converter: FindConverter("IesireReturLineSelectedBorderColorConverter")));

            var tapGesture = new TapGestureRecognizer();
            // The row's own binding context is the item, so RelativeBindingSource walks up to the
            // first ancestor whose BindingContext is an IesiriReturViewModel to reach the command.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OnItemSelectedCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(IesiriReturViewModel))));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Id"));
            frame.GestureRecognizers.Add(tapGesture);

            // The grid and its labels are input-transparent so that taps reach the frame's gesture
            // recognizer.
            var grid = new Grid
            {
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,auto"),
                InputTransparent = true
            };

            var gestiuneLabel = new Label { InputTransparent = true };
            gestiuneLabel.SetBinding(Label.TextProperty, new Binding("SimbolGestiune", stringFormat: "Gestiune: {0}"));
            grid.Children.Add(gestiuneLabel);

            var cantitateLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.End,
                InputTransparent = true,
                TextColor = Color.Red
            };
            Grid.SetColumn(cantitateLabel, 1);
            // For example, a QuantityStorno of 3 displays as "Cant: 3.00".
            cantitateLabel.SetBinding(Label.TextProperty, new Binding("QuantityStorno", stringFormat: "Cant: {0:0.00}"));
            grid.Children.Add(cantitateLabel);

            frame.Content = grid;
            return frame;
        });
    }

    private IValueConverter FindConverter(string key)
    {
        // If the page has the key but its value is not an IValueConverter, the method returns null
        // without checking the application resources.
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value as IValueConverter;

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value as IValueConverter;

        return null;
    }

    #endregion
}
