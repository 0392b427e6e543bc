/*
 * Builds the BonDeConsumView page from its compiled XAML and hands its cvItems list to callers
 * through the CollectionView property of IHasCollectionView.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.Essentials.Exceptions;
using RenteRio.XamarinForms;
using Xamarin.Essentials;
using RenteRio.XamarinForms.UI.Controls.Elements;
using RenteRio.Essentials.Localizations.Resources;
using RenteRio.InventoryMobile.UI.Base.BO;
using RenteRio.WinMENTOR.API.Models;
using System.Runtime.CompilerServices;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.Mobitools.Services.Hierarchy;
using RenteRio.XamarinForms.UI.Pages;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BonDeConsumView : RenteRio.XamarinForms.BaseContentPage, IBarcodeScanner, IHasCollectionView
	{
		/// <summary>
		/// Returns the cvItems element that InitializeComponent assigns from the XAML markup.
		/// </summary>
		public CollectionView CollectionView => cvItems;

		public BonDeConsumView()
		{
			// Loads the compiled XAML and assigns named elements such as cvItems, so
			// CollectionView returns null until this has run.
			InitializeComponent();
		}

	}
}
