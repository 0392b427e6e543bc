/*
 * Defines a data template whose factory produces a light-gray Line one unit high, for the
 * return-exit page.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
    public partial class IesireReturView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        /// <summary>
        /// Expression-bodied, so each read of this property builds a new DataTemplate instead of
        /// reusing one instance.
        /// </summary>
        private static DataTemplate SeparatorTemplate => new DataTemplate(() => new Line
        {
            BackgroundColor = Color.LightGray,
            HeightRequest = 1
        });
    }
}
