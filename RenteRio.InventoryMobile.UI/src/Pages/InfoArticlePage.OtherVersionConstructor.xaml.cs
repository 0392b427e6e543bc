/*
 * Sets up the article information page: the constructor routes article-code scans to FindArticle,
 * keeps the preferences service and installs the view model. Installing the view model raises
 * OnBindingContextChanged, which sets the title from the article code and binds the stock list to
 * the article's items.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.Extensions;
using RenteRio.InventoryMobile.UI.Services.Stocks;
using RenteRio.InventoryMobile.UI.ViewModels.Stocks;
using RenteRio.InventoryMobile.UI.Views.Receptions;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
	[XamlCompilation( XamlCompilationOptions.Compile )]
	public partial class InfoArticlePage : BaseContentPage, IBarcodeScanner
	{
		public InfoArticlePage( IActionScanner actionScanner, PreferencesService preferencesService, InfoArticleViewModel infoArticleViewModel )
		{
			InitializeComponent();
			actionScanner.NotifyEvent( ScanCategory.CodArticol, FindArticle );


			_preferencesService = preferencesService;
			// VM is assigned before BindingContext, so the OnBindingContextChanged call raised by
			// this setter already finds a non-null VM.
			BindingContext = VM = infoArticleViewModel;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			if( BindingContext != null )
			{
				Title = $"Informatii '{VM.ArticleCode}'";
				lsStocVariante.BindingContext = VM.InfoArticleItems;
			}
		}
	}
}
