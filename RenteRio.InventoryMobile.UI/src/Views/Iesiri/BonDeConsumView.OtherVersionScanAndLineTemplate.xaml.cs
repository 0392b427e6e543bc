/*
 * Handles scanner input for the consumption voucher page and builds a coded row template for its
 * line list. When Tag is "Search", a scanned or typed code becomes a case-insensitive substring
 * filter over the local line table, and the view model's item list is replaced with one entry per
 * match. Any other Tag hands the code to the view model's add-by-barcode action on the main
 * thread.
 */
using System.Linq;
using Mobitools.Services.Abstractions.Client;
using RenteRio.InventoryMobile.UI.Interfaces;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza;
using RenteRio.InventoryMobile.UI.Views.Base;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BonDeConsumView : RenteRio.XamarinForms.BaseContentPage, RenteRio.XamarinForms.IBarcodeScanner, RenteRio.XamarinForms.UI.Interfaces.IHasCollectionView
	{
		public BonDeConsumView()
		{
			InitializeComponent();
		}

		public BonDeConsumView(RenteRio.XamarinForms.ReturnHandler returnHandler)
				: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each row is a tappable grid around a framed two-column grid, with article and quantity
		/// stacked on the left and the delivery warehouse on the right.
		/// </summary>
		private static DataTemplate CreateItemTemplate()
		{
			return new DataTemplate(() =>
			{
				var root = new Grid();

				var tap = new TapGestureRecognizer();
				// The command is resolved on the nearest ancestor binding context of type
				// BonDeConsumNewBazaViewModel rather than on the row item, while the parameter is
				// the row's Id, so one page-level command serves every row.
				tap.SetBinding(TapGestureRecognizer.CommandProperty,
					new Binding("OnItemSelectedCommand",
						source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BonDeConsumNewBazaViewModel))));
				tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(BonDeConsumBazaItemViewModel.Id));
				root.GestureRecognizers.Add(tap);

				var frame = new Frame
				{
					Margin = new Thickness(8, 1, 1, 1),
					Padding = new Thickness(12, 8),
					BackgroundColor = Color.FromHex("#E8E9EB"),
					BorderColor = Color.FromHex("#EEEEEE"),
					CornerRadius = 4,
					HasShadow = false,
				};

				var content = new Grid
				{
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = GridLength.Star },
						new ColumnDefinition { Width = GridLength.Auto },
					},
				};

				var details = new StackLayout { Spacing = 0 };

				var articleLabel = new Label
				{
					FontSize = 12,
					TextColor = Color.FromHex("#616161"),
				};
				articleLabel.SetBinding(Label.TextProperty, nameof(BonDeConsumBazaItemViewModel.ArticleName));
				details.Children.Add(articleLabel);

				var quantityLabel = new Label
				{
					FontAttributes = FontAttributes.Bold,
					FontSize = 13,
					TextColor = Color.FromHex("#212121"),
				};
				// For example, Cantitate 5 and UM "buc" render as "Cantitate: 5 buc".
				quantityLabel.SetBinding(Label.TextProperty, new MultiBinding
				{
					StringFormat = "Cantitate: {0} {1}",
					Bindings =
					{
						new Binding("Cantitate"),
						new Binding("UM"),
					},
				});
				details.Children.Add(quantityLabel);

				content.Children.Add(details);

				var warehouseLabel = new Label
				{
					FontSize = 10,
					TextColor = Color.FromHex("#9E9E9E"),
					VerticalOptions = LayoutOptions.Center,
				};
				// Column 1 is Auto width, so the warehouse text takes only the space it needs and
				// the Star column gives the rest to the details.
				Grid.SetColumn(warehouseLabel, 1);
				warehouseLabel.SetBinding(Label.TextProperty, nameof(BonDeConsumBazaItemViewModel.GestiuneDeLivrare));
				content.Children.Add(warehouseLabel);

				frame.Content = content;
				root.Children.Add(frame);

				return root;
			});
		}

		public void PrimesteCodDeBareDinScanner(string codDeBare1)
		{
			switch (Tag)
			{
				case "Search":
					// An empty code is ignored only in search mode, and the default branch still
					// forwards it.
					if (string.IsNullOrEmpty(codDeBare1))
						return;
					if (BindingContext is not BonDeConsumViewModelDefault ViewModel)
						return;

					// search
					var service = App.Instance.BonDeConsumService as BonDeConsumServiceMobitools;
					// Five uppercased columns are joined and matched as a substring against the
					// uppercased code, with each single quote doubled so that O'NEIL becomes
					// O''NEIL inside the literal.
					string filter = $"UPPER(CODEBARE)+UPPER(DENUMIRE)+UPPER(COD)+UPPER(UM)+UPPER(GESTIUNE) LIKE '%{codDeBare1.ToUpperAndCheckNull()?.Replace("'", "''")}%'";
					var result = service?.Db.GetObjs<ObjIesireBonDeConsumLinie>(filter)?.ToList();
					
					if (ViewModel.Items?.Source != null)
					{
						// The old items are cleared even when the query yields null, which leaves
						// the list empty.
						ViewModel.Items.Clear();
						if (result != null)
						{
							foreach (var item in result)
							{
								BonDeConsumBazaItemViewModel vmItem = new BonDeConsumBazaItemViewModel()
								{
									Id = item.PrimaryKey,
								};

								ViewModel.Items?.Source.Add(vmItem);
							}
						}
					}
					break;
				default:
					// If the binding context is not a BonDeConsumViewModelDefault, the action
					// passed here is null.
					Device.InvokeOnMainThreadAsync(() => QuickAction.RunAsync(this, (BindingContext as BonDeConsumViewModelDefault)?.AddNewItemViaBarCode, codDeBare1));
					break;
			}
		}
	}
}
