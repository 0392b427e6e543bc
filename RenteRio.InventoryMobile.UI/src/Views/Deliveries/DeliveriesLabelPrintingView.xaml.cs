/*
 * Page that serves as a barcode scanner target by forwarding the scanning flag, scanned text and
 * enable check to its editEAN control.
 */
using RenteRio.XamarinForms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Deliveries
{
	// Learn more about making custom code visible in the Xamarin.Forms previewer
	// by visiting https://aka.ms/xamarinforms-previewer
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DeliveriesLabelPrintingView : BaseContentPage, IBarcodeScanner
	{
		public DeliveriesLabelPrintingView()
		{
			// Must run before any scanner call, since it creates the editEAN control those calls
			// use.
			InitializeComponent();
		}

		public void BarcodeScanning(bool value)
		{
			editEAN.Scanning = value;
		}
		public void BarcodeFinishScan(string text)
		{
			editEAN.ReadBarcode(text);
		}

		/// <summary>
		/// Whether scanning is allowed is decided by editEAN, not by the page.
		/// </summary>
		public bool IsScanEnabled()
		{
			return editEAN.ScanEnabled;
		}
		private void Button_Clicked(object sender, EventArgs e)
		{
			
		}
	}
}
