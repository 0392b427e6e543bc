/*
 * Holds one order line for delivery editing, as filled by DeliveriesViewModel.EditOrder.
 * Quantities are kept in the primary unit, and ParitateUmSecundara converts to the secondary unit:
 * QuantityOrderedComanda divides by it, and QuantityAcceptedString multiplies the typed value by
 * it.
 */
using RenteRio.Essentials;
using RenteRio.Essentials.MVVM.Base;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Deliveries
{
	public class DeliveryItemViewModel : BaseViewModel
	{
		public int Cod { get; set; }
		public int IdArticleObject { get; set; }
		public int IdArticle { get; set; }
		public string InternalCode { get; set; }
		public string ExternalCode { get; set; }
		public bool CanViewCodes { get; set; }
		public string ArticleName { get; set; }
		public decimal QuantityOrdered { get; set; }
		/// <summary>
		/// Ordered quantity in the secondary unit: with QuantityOrdered 36 and ParitateUmSecundara
		/// 12 this gives 3.
		/// </summary>
		public decimal QuantityOrderedComanda
		{
			get { return QuantityOrdered / ParitateUmSecundara; }
		}
		public int CodUmPrincipala { get; set; }
		public string UmPrincipala { get; set; }
		public int CodUmSecundara { get; set; }
		public string UmSecundara { get; set; }
		public decimal ParitateUmSecundara { get; set; }
		public DateTime DeliveryTime { get; set; }

		decimal _QuantityAccepted;
		public decimal QuantityAccepted
		{
			get { return _QuantityAccepted; }
			set { SetObservedProperty(ref _QuantityAccepted, value); }
		}

		string _quantityAcceptedSString;
		/// <summary>
		/// Typed text is converted with ToDecimal and scaled to the primary unit, so typing 2 with
		/// a parity of 12 sets QuantityAccepted to 24.
		/// </summary>
		public string QuantityAcceptedString
		{
			get { return _quantityAcceptedSString; }
			set
			{
				SetObservedProperty(ref _quantityAcceptedSString, value);
				QuantityAccepted = value.ToDecimal() * ParitateUmSecundara;
			}
		}

		bool _canEditQuantity;
		public bool CanEditQuantity
		{
			get { return _canEditQuantity; }
			set { SetObservedProperty(ref _canEditQuantity, value); }
		}

		/// <summary>
		/// Ordered minus accepted; negative when more was accepted than was ordered.
		/// </summary>
		public decimal RemainingQuantity
		{
			get => QuantityOrdered - QuantityAccepted;
		}
	}
}
