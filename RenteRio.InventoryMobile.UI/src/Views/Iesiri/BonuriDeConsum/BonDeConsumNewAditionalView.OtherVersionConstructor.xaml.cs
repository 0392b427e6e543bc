/*
 * Exposes this page's additional-items list through IHasCollectionView and, each time the page
 * appears, restyles the inner entry of the EAN field as a small gray plain-keyboard input.
 */
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri.BonuriDeConsum
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BonDeConsumNewAditionalView : BaseContentPage, IHasCollectionView, IBarcodeScanner
	{
		/// <summary>
		/// Gives callers typed as IHasCollectionView the list declared in XAML as cvItemsAditional.
		/// </summary>
		public CollectionView CollectionView => cvItemsAditional;

		public BonDeConsumNewAditionalView()
		{
			InitializeComponent();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// These settings run on every appearance, after the base handler, and turn off text
			// prediction and spell check.
			editEANAditional.InternalEntry.IsTextPredictionEnabled = false;
			editEANAditional.InternalEntry.IsSpellCheckEnabled = false;
			editEANAditional.InternalEntry.TextColor = Color.Gray;
			editEANAditional.InternalEntry.BackgroundColor = Color.DarkGray;
			editEANAditional.InternalEntry.FontSize = 12;
			editEANAditional.InternalEntry.Keyboard = Keyboard.Plain;
		}
	}
}
