/*
 * Holds one line of a production handover note while it is being entered. Each line pairs the
 * quantity still due on the order with the quantity the user enters, and derives a remaining
 * difference and a status from the two. Setting Cantitate also raises change notifications for
 * both derived values.
 */
using System;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using Xamarin.Forms;
using RenteRio.InventoryMobile.UI.ViewModels.Deliveries;

namespace RenteRio.InventoryMobile.UI.ViewModels.Incoming
{
    public class AddNotaDePredareItemViewModel : BaseViewModel
    {
        /// <summary>
        /// A new Guid is assigned per instance, so the list view model can find a tapped line even
        /// when two lines share an article code.
        /// </summary>
        public Guid Id { get; private set; } = Guid.NewGuid();

        public int CodArticol { get; set; }

        public string CodInternArticol { get; set; }

        public string CodExternArticol { get; set; }

        public string ArticleName { get; set; }

        public string Um { get; set; }

        public int CodLinieCmd { get; set; }

        public int CodProdMat { get; set; }

        public string SimbolGestiune { get; set; }

        public decimal CantitateComandata { get; set; }

        private decimal? _cantitate;

        public decimal? Cantitate
        {
            get
            {
                return this._cantitate;
            }
            set
            {
                SetObservedProperty(ref this._cantitate, value);
                // Diff and QuantityStatus have no backing fields, so without these notifications
                // their bindings would keep stale values.
                OnPropertyChanged(nameof(Diff));
                OnPropertyChanged(nameof(QuantityStatus));
            }
        }

        public decimal Diff
        {
            get
            {
                // A null quantity counts as 0. For example, 10 ordered and 7 entered gives 3, and
                // 10 ordered with nothing entered gives 10.
                return CantitateComandata - (Cantitate ?? 0);
            }
        }

        public NotaDePredareLineQuantityStatus QuantityStatus
        {
            get
            {
                // The checks run in order, so a null or zero quantity is Zero even when nothing
                // was ordered. For example, 5 ordered and 8 entered gives a Diff of -3, which
                // falls through to High.
                if (Cantitate == null || Cantitate == 0)
                    return NotaDePredareLineQuantityStatus.Zero;
                if (Diff == 0)
                    return NotaDePredareLineQuantityStatus.Normal;
                if (Diff > 0)
                    return NotaDePredareLineQuantityStatus.Low;
                return NotaDePredareLineQuantityStatus.High;
            }
        }
    }
}
