/*
 * Holds one serial line being edited on an outgoing document: its serial text, quantity,
 * production and expiration dates and observations, each changed through SetObservedProperty from
 * the base view model.
 */
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.Services.Responses.Receptions;
using Extras = Xamarin.CommunityToolkit.Extensions;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.OutDocuments
{
    public class OutDocumentEditItemSerialViewModel : BaseViewModel
    {
        /// <summary>
        /// Each instance starts with a new Guid, so rows that share the same Serial value still
        /// have distinct Id values.
        /// </summary>
        public Guid Id { get; set; } = Guid.NewGuid();


        private string _serial;
        public string Serial
        {
            get => _serial;
            set => SetObservedProperty(ref _serial, value);
        }


        private double _quantity;
        public double Quantity
        {
            get => _quantity;
            set => SetObservedProperty(ref _quantity, value);
        }

        private DateTime? _productionDate;
        public DateTime? ProductionDate
        {
            get => _productionDate;
            set => SetObservedProperty(ref _productionDate, value);
        }

        private DateTime? _expirationDate;
        public DateTime? ExpirationDate
        {
            get => _expirationDate;
            set => SetObservedProperty(ref _expirationDate, value);
        }


        private string _observations;
        public string Observations
        {
            get { return _observations; }
            set { SetObservedProperty(ref _observations, value); }
        }

        /// <summary>
        /// ShowQuantity is a plain auto-property, so unlike the properties above, setting it does
        /// not go through SetObservedProperty.
        /// </summary>
        public bool ShowQuantity { get; set; }
    }
}
