/*
 * Picks the Xamarin.Forms DataTemplate for each row of a mixed list by the runtime type of the
 * bound item. The order, grouped-item and item view models each map to their own template
 * property, which is set from outside. Any other type throws InvalidOperationException naming that
 * type.
 */
using System;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza
{
    public class BonDeConsumBazaTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BonDeConsumBazaComandaTemplate { get; set; }
        public DataTemplate BonDeConsumBazaGroupedItemTemplate { get; set; }
        public DataTemplate BonDeConsumBazaItemTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The three view model classes do not derive from one another, so each item matches
            // exactly one arm.
            return item switch
            {
                BonDeConsumBazaComandaViewModel _ => BonDeConsumBazaComandaTemplate,
                BonDeConsumBazaGroupedItemViewModel _ => BonDeConsumBazaGroupedItemTemplate,
                BonDeConsumBazaItemViewModel _ => BonDeConsumBazaItemTemplate,
                _ => throw new InvalidOperationException("Unknown item type: " + item.GetType().FullName)
            };
        }
    }

}
