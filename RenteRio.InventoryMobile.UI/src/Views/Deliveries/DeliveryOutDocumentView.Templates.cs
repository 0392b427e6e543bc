namespace RenteRio.InventoryMobile.UI.Views.Deliveries
{
    public partial class DeliveryOutDocumentView
    {
        /// <summary>
        /// The state the delivery line template reads: the elements above the list, whose
        /// resources hold the converters, and the page.
        /// </summary>
        private sealed partial class DeliveryLineTemplate
        {
            internal object[] parentValues;
            internal DeliveryOutDocumentView root;
        }
    }
}
