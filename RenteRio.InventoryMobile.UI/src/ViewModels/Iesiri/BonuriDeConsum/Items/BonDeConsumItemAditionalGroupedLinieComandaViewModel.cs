/*
 * Groups BonDeConsumItemAditionalLinieComandaViewModel lines under one order, as an
 * ObservableCollection that also carries the order's series, number and date and a caption built
 * from them. Lookups by CodLinieCmd scan the collection in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items
{
    public class BonDeConsumItemAditionalGroupedLinieComandaViewModel : System.Collections.ObjectModel.ObservableCollection<BonDeConsumItemAditionalLinieComandaViewModel>
    {
        public string SerieComanda { get; set; }

        public long NumarComanda { get; set; }

        public DateTime DataComanda { get; set; }

        /// <summary>
        /// Example: series A and number 12 give "Cmd: A 12 din " followed by the date as
        /// dd.MM.yyyy, where the dots are literal.
        /// </summary>
        public string DescriereComanda { get { return $"Cmd: {SerieComanda} {NumarComanda} din {DataComanda.ToString("dd.MM.yyyy")}"; } }

        /// <summary>
        /// A fresh Guid per instance, not derived from the order fields, so two groups for the same
        /// order still differ.
        /// </summary>
        public Guid Id { get; private set; } = Guid.NewGuid();

        public BonDeConsumItemAditionalGroupedLinieComandaViewModel(List<BonDeConsumItemAditionalLinieComandaViewModel> items) : base(items)
        {
        }

        public BonDeConsumItemAditionalLinieComandaViewModel GetItem(int codLinieCmd)
        {
            // Returns the first line whose CodLinieCmd matches, or null when none does;
            // ContainsItem relies on that null.
            return this.Where(x => x.CodLinieCmd == codLinieCmd).FirstOrDefault();
        }

        public bool ContainsItem(int codLinieCmd)
        {
            return GetItem(codLinieCmd) != null;
        }
    }
}
