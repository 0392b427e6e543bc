namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.General
{
    /// <summary>
    /// A value with the text shown for it in a picker.
    /// </summary>
    public class ValueDescription<TValue, TDescription>
    {
        public ValueDescription(TValue value, TDescription description)
        {
            Value = value;
            Description = description;
        }

        public TValue Value { get; }

        public TDescription Description { get; }
    }
}
