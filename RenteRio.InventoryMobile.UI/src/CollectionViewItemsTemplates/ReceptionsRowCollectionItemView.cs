/*
 * Builds in code a rounded card that binds straight to the DocumentReceptionViewModel in its
 * context. A tap runs the model's OpenCommand, and the glyph in the light green left swipe panel
 * runs its FinalizeCommand. No command properties are declared on the view itself, since both
 * bindings read the item.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Receptions;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates.ItemViewParts;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// An unprocessed reception document: tapping it opens its reception, swiping shows the button
    /// that marks it as finished.
    /// </summary>
    public class ReceptionsRowCollectionItemView : SwipeableCollectionItemView
    {
        public ReceptionsRowCollectionItemView()
        {
            CornerRadius = 10;
            // The path comes from nameof, so renaming the view model member breaks the build
            // instead of silently breaking the binding.
            this.SetBinding(TapCommandProperty, nameof(DocumentReceptionViewModel.OpenCommand));

            var finalize = new Button { Text = Fonts.CircleOK, FontFamily = "Icons", FontSize = 40, BackgroundColor = Color.Transparent, WidthRequest = 80 };
            finalize.SetBinding(Button.CommandProperty, nameof(DocumentReceptionViewModel.FinalizeCommand));
            LeftChildren.Add(finalize);
            LeftBackgroundColor = Color.LightGreen;

            // Stadiu is prefixed with Stadiu: and the other three rows show their values as they
            // are.
            Content = Rows(
                Text(nameof(DocumentReceptionViewModel.Furnizor), bold: true),
                Text(nameof(DocumentReceptionViewModel.Descriere)),
                Text(nameof(DocumentReceptionViewModel.Nir)),
                Text(nameof(DocumentReceptionViewModel.Stadiu), "Stadiu: {0}"));
        }
    }
}
