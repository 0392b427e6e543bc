/*
 * Lets code that works through IHasCollectionView reach this delivery page's cvItems collection
 * view.
 */
using Xamarin.Forms;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views
{
    public partial class TalnorioDeliveryView : BaseContentPage, IHasCollectionView
    {
        /// <summary>
        /// Returns the cvItems control instance itself, so callers work on the view shown on the
        /// page.
        /// </summary>
        public CollectionView CollectionView => cvItems;
    }
}
