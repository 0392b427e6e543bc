/*
 * Holds one line of a delivery output document with its price, discount, warehouse symbol and
 * serials. Setting Quantity compares it with QuantityAccepted and stores the outcome in the
 * observable Status.
 */
using RenteRio.Essentials.MVVM.Base;
using RenteRio.WinMENTOR.API.Models.Enums;
using System.Collections.ObjectModel;

namespace RenteRio.InventoryMobile.UI.ViewModels.Deliveries
{
	public class DeliveryOutDocumentItemViewModel : BaseViewModel
	{
		public int Id { get; set; }
		public int IdArticleObject { get; set; }
		public int IdArticle { get; set; }
		public string InternalCode { get; set; }
		public string ExternalCode { get; set; }
		public bool CanViewCodes { get; set; }
		public string ArticleName { get; set; }
		public string MeasureUnit { get; set; }
		/// <summary>
		/// Plain property: changing it does not recompute Status, so it should be set before
		/// Quantity.
		/// </summary>
		public decimal QuantityAccepted { get; set; }
		decimal _Quantity;
		public decimal Quantity
		{
			get { return _Quantity; }
			set
			{
				SetObservedProperty(ref _Quantity, value);
				// Zero is tested first, so 0 against an accepted 5 is Zero rather than Low. With
				// 10 accepted, 12 gives High, 7 gives Low and 10 gives Normal.
				if (value == 0)
					Status = DeliveryLineQuantityStatus.Zero;
				else if (value > QuantityAccepted)
					Status = DeliveryLineQuantityStatus.High;
				else if (value < QuantityAccepted)
					Status = DeliveryLineQuantityStatus.Low;
				else
					Status = DeliveryLineQuantityStatus.Normal;
			}
		}
		DeliveryLineQuantityStatus _Status;
		public DeliveryLineQuantityStatus Status
		{
			get { return _Status; }
			set { SetObservedProperty(ref _Status, value); }
		}
		bool _IsLastEditedItem;
		public bool IsLastEditedItem
		{
			get { return _IsLastEditedItem; }
			set { SetObservedProperty(ref _IsLastEditedItem, value); }
		}
		public decimal Price { get; set; }
		public decimal RegularPrice { get; set; }
		public string DiscountName { get; set; }
		public double Discount { get; set; }
		public int? CodLinieComanda { get; set; }
		public string SimbolGestiune { get; set; }
		/// <summary>
		/// Starts as an empty collection, so serials can be added without a null check unless the
		/// setter replaces it.
		/// </summary>
		public ObservableCollection<DeliveryOutDocumentItemSerialViewModel> Serials { get; set; } = new ObservableCollection<DeliveryOutDocumentItemSerialViewModel>();

		public SerialTypeEnum SerialType { get; set; }
	}
}
