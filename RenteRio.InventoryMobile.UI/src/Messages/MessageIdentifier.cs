/*
 * Names the MessagingCenter messages in one place. Each constant's value is its own identifier,
 * produced by nameof, so a sender and a subscriber meet only when they use the same string.
 */
namespace RenteRio.InventoryMobile.UI.Messages
{
    /// <summary>
    /// MessagingCenter message names. Each value is the name its senders use, so a subscription
    /// made with a constant receives the messages sent with the literal.
    /// </summary>
    public static class MessageIdentifier
    {
        /// <summary>
        /// Renaming a constant also changes the string sent and received. Any sender or subscriber
        /// that still uses the old literal would then stop meeting the others.
        /// </summary>
        public const string LogOut = nameof(LogOut);
        public const string PrintersSetting = nameof(PrintersSetting);
        public const string ShowLog = nameof(ShowLog);
        public const string InfoArticle = nameof(InfoArticle);
        public const string InfoArticleAdvanced = nameof(InfoArticleAdvanced);
        public const string Orders = nameof(Orders);
        public const string Cashings = nameof(Cashings);
        public const string Inventory = nameof(Inventory);
        public const string Receptions = nameof(Receptions);
        /// <summary>
        /// Reception and Receptions differ only by the final s, as do Delivery and Deliveries; a
        /// subscription must use the exact one.
        /// </summary>
        public const string Reception = nameof(Reception);
        public const string ReceptionClose = nameof(ReceptionClose);
        /// <summary>
        /// The Close and Saved names are separate strings, so a subscription to one never receives
        /// the other.
        /// </summary>
        public const string ReceptionEditItemClose = nameof(ReceptionEditItemClose);
        public const string ReceptionEditItemSaved = nameof(ReceptionEditItemSaved);
        public const string ReceptionItemSerialEditClose = nameof(ReceptionItemSerialEditClose);
        public const string ReceptionItemSerialEditSaved = nameof(ReceptionItemSerialEditSaved);
        public const string Deliveries = nameof(Deliveries);
        public const string Delivery = nameof(Delivery);
        public const string DeliveryTalnorio = nameof(DeliveryTalnorio);
        public const string DeliveryOutDocument = nameof(DeliveryOutDocument);
        public const string ListareEtichete = nameof(ListareEtichete);
        public const string ListareEticheteArticol = nameof(ListareEticheteArticol);
        public const string ListareEticheteDelivery = nameof(ListareEticheteDelivery);
        public const string CautareArticoleListareEtichete = nameof(CautareArticoleListareEtichete);
        public const string Retururi = nameof(Retururi);
        public const string IesireRetur = nameof(IesireRetur);
        public const string BonuriDeConsum = nameof(BonuriDeConsum);
        public const string BonDeConsum = nameof(BonDeConsum);
        public const string Transferuri = nameof(Transferuri);
        public const string Transfer = nameof(Transfer);
        public const string NoteDePredare = nameof(NoteDePredare);
        public const string NotaDePredare = nameof(NotaDePredare);
    }
}
