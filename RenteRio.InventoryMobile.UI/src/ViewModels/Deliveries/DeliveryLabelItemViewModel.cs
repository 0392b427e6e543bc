/*
 * Describes one box label of a delivery order line: the order, customer route, article and
 * quantities, the box's place among the article's and the order's boxes, and its print status.
 * SwipePanelOpened and InfoPanelOpened are the observable panel flags of the row, which implements
 * IBaseSwipeModel. The Record_ fields carry insert and last-update audit data.
 */
using RenteRio.Essentials.MVVM.Base;
using RenteRio.XamarinForms;
using System;
using System.Runtime.Serialization;

namespace RenteRio.InventoryMobile.UI.ViewModels.Deliveries
{
	public class DeliveryLabelItemViewModel : BaseViewModel, IBaseSwipeModel
	{
		bool _SwipePanelOpened;
		public bool SwipePanelOpened
		{
			get { return _SwipePanelOpened; }
			set { SetObservedProperty(ref _SwipePanelOpened, value); }
		}
		bool _InfoPanelOpened;
		public bool InfoPanelOpened
		{
			get { return _InfoPanelOpened; }
			set { SetObservedProperty(ref _InfoPanelOpened, value); }
		}



		/// <summary>
		/// Identificator unic: TIP_CHEIE = 'S'
		/// </summary>
		public Guid Record_Guid { get; set; }

		/// <summary>
		/// Momentul inserării: TIP_CHEIE = 'D'
		/// </summary>
		public DateTime Record_InsertDateTime { get; set; }

		/// <summary>
		/// Utilizatorul care a inserat: TIP_CHEIE = 'U'
		/// </summary>
		public string Record_InsertUser { get; set; }

		/// <summary>
		/// Data ultimei modificări
		/// </summary>
		public DateTime Record_LastUpdateDateTime { get; set; }

		/// <summary>
		/// Utilizatorul care a făcut ultima modificare
		/// </summary>
		public string Record_LastUpdateUser { get; set; }




		/// <summary>
		/// Id is the only member marked as a data member.
		/// </summary>
		[DataMember]
		public int Id { get; set; }

		public string InsertDeviceDesc { get; set; }

		public string LabelDescription { get; set; }


		public int DeliveryOrderId { get; set; }
		public int DeliveryOrderLineId { get; set; }

		public DateTime DeliveryOrderDate { get; set; }

		public int DeliveryOrderNumber { get; set; }

		public string CustomerName { get; set; }

		public string CustomerRouteSymbol { get; set; }
		public string CustomerRouteName { get; set; }


		public int ArticleId { get; set; }
		public string ArticleName { get; set; }
		public string ArticleExternalCode { get; set; }
		public string ArticleInternalCode { get; set; }
		public decimal OrderedQuantity { get; set; }
		public decimal AcceptedQuantity { get; set; }
		/// <summary>
		/// Quantity held in this box, alongside BoxNumber, BoxesPerArticle and TotalBoxesInOrder,
		/// which place the box among the article's boxes and the order's boxes.
		/// </summary>
		public decimal BoxQuantity { get; set; }
		public int BoxNumber { get; set; }
		public int BoxesPerArticle { get; set; }
		public int TotalBoxesInOrder { get; set; }

		/// <summary>
		/// PrintedAt stays null until a print is recorded. It and PrinterInfo raise change
		/// notifications, so the row can update after printing.
		/// </summary>
		DateTime? _printedAt = null;
		public DateTime? PrintedAt
		{
			get { return _printedAt; }
			set { SetObservedProperty(ref _printedAt, value); }
		}
		string _printerInfo;
		public string PrinterInfo
		{
			get { return _printerInfo; }
			set { SetObservedProperty(ref _printerInfo, value); }
		}
	}
}
