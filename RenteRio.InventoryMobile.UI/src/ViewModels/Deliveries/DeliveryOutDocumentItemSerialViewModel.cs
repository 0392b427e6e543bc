/*
 * Observable serial or lot entry of a delivery document line, holding a quantity, notes and
 * optional production and expiry dates. Each setter raises a change notification, and both dates
 * start as null.
 */
using RenteRio.Essentials.MVVM.Base;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Deliveries
{
	public class DeliveryOutDocumentItemSerialViewModel : BaseViewModel
	{
		string _serie;
		public string Serie
		{
			get { return _serie; }
			set { SetObservedProperty(ref _serie, value); }
		}

		double _cant;
		public double Cant
		{
			get { return _cant; }
			set { SetObservedProperty(ref _cant, value); }
		}

		string _observatii;
		public string Observatii
		{
			get { return _observatii; }
			set { SetObservedProperty(ref _observatii, value); }
		}

		DateTime? _dataProd = null;
		public DateTime? DataProd
		{
			get { return _dataProd; }
			set { SetObservedProperty(ref _dataProd, value); }
		}


		DateTime? _dataExpirare = null;
		public DateTime? DataExpirare
		{
			get { return _dataExpirare; }
			set { SetObservedProperty(ref _dataExpirare, value); }
		}
	}
}
