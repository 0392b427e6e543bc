/*
 * Plain holder for one order header in the delivery list, filled by
 * DeliveriesViewModel.ExecuteSearchCommand. Its properties raise no change notifications, so edits
 * made after creation are not shown by bound views. Cod is the key used to find the header when a
 * row is selected.
 */
using RenteRio.Essentials.MVVM.Base;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Deliveries
{
	public class DeliveryOrderHeaderViewModel : BaseViewModel
	{
		public int Cod { get; set; }
		public DateTime DataDocument { get; set; }
		public string SerieDocument { get; set; }
		public long NumarDocument { get; set; }
		public int CodPartener { get; set; }
		public string CodExternPartener { get; set; }
		public string CodInternPartener { get; set; }
		public string DenumirePartener { get; set; }
		public string SediuPartener { get; set; }
		public string CodFiscal { get; set; }
		public string Note { get; set; }
		public bool Inchisa { get; set; }
		public bool DispozitieDeLivrare { get; set; }
		public string Agent { get; set; }
		public string ClasaPartener { get; set; }
		public WMComandaHeader.StatusEnum Status { get; set; }
		public StadiiWMSComenzi StadiuWMS { get; set; }
		public string DataExtensions { get; set; }
	}
}
