using System;
using Xamarin.Forms;
using RenteRio.InventoryMobile.UI.ViewModels.OutDocuments;

namespace RenteRio.InventoryMobile.UI.Views.Deliveries
{
    public partial class DeliveryOutDocumentView : global::RenteRio.XamarinForms.BaseContentPage, global::RenteRio.XamarinForms.IBarcodeScanner, global::RenteRio.XamarinForms.UI.Interfaces.IHasCollectionView
    {
		private sealed partial class DeliveryLineTemplate
		{
			internal object LoadDataTemplate()
			{
				var frame = new Frame();
				frame.Padding = new Thickness(8d);
				frame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Status", converter: GetConverter("DeliveryLineBackgroundColorConverter")));
				frame.SetBinding(Frame.BorderColorProperty, new Binding("IsLastEditedItem", converter: GetConverter("DeliveryLineSelectedBorderColorConverter")));
				frame.CornerRadius = 8f;

				var tapGesture = new TapGestureRecognizer();
				var pageSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(OutDocumentViewModel));
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OnItemSelectedCommand", source: pageSource));
				tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Id"));
				frame.GestureRecognizers.Add(tapGesture);

				var contentGrid = new Grid();
				contentGrid.ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Auto }
				};
				contentGrid.InputTransparent = true;
				contentGrid.RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto }
				};
				contentGrid.RowSpacing = 0d;

				var codesGrid = new Grid();
				Grid.SetColumnSpan(codesGrid, 3);
				codesGrid.ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star }
				};
				codesGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanViewCodes"));

				var internalCodeLabel = new Label();
				internalCodeLabel.InputTransparent = true;
				internalCodeLabel.SetBinding(Label.TextProperty, new Binding("InternalCode", stringFormat: "Cod Intern: {0}"));
				internalCodeLabel.SetBinding(Label.TextColorProperty, new Binding("Status", converter: GetConverter("DeliveryLineForegroundConverter")));
				codesGrid.Children.Add(internalCodeLabel);

				var externalCodeLabel = new Label();
				Grid.SetColumn(externalCodeLabel, 1);
				externalCodeLabel.InputTransparent = true;
				externalCodeLabel.SetBinding(Label.TextProperty, new Binding("ExternalCode", stringFormat: "Cod extern: {0}"));
				externalCodeLabel.SetBinding(Label.TextColorProperty, new Binding("Status", converter: GetConverter("DeliveryLineForegroundConverter")));
				codesGrid.Children.Add(externalCodeLabel);

				contentGrid.Children.Add(codesGrid);

				var articleNameLabel = new Label();
				Grid.SetRow(articleNameLabel, 1);
				Grid.SetColumnSpan(articleNameLabel, 3);
				articleNameLabel.FontAttributes = FontAttributes.Bold;
				articleNameLabel.InputTransparent = true;
				articleNameLabel.SetBinding(Label.TextProperty, new Binding("ArticleName"));
				articleNameLabel.SetBinding(Label.TextColorProperty, new Binding("Status", converter: GetConverter("DeliveryLineForegroundConverter")));
				contentGrid.Children.Add(articleNameLabel);

				var quantityAcceptedLabel = new Label();
				Grid.SetRow(quantityAcceptedLabel, 2);
				quantityAcceptedLabel.InputTransparent = true;
				quantityAcceptedLabel.SetBinding(Label.TextProperty, new Binding("QuantityAccepted", stringFormat: "Comandat: {0}"));
				quantityAcceptedLabel.SetBinding(Label.TextColorProperty, new Binding("Status", converter: GetConverter("DeliveryLineForegroundConverter")));
				contentGrid.Children.Add(quantityAcceptedLabel);

				var quantityLabel = new Label();
				Grid.SetRow(quantityLabel, 2);
				Grid.SetColumn(quantityLabel, 1);
				quantityLabel.FontAttributes = FontAttributes.Bold;
				quantityLabel.InputTransparent = true;
				quantityLabel.SetBinding(Label.TextProperty, new Binding("Quantity", stringFormat: "Cantitate: {0}"));
				quantityLabel.SetBinding(Label.TextColorProperty, new Binding("Status", converter: GetConverter("DeliveryLineForegroundConverter")));
				contentGrid.Children.Add(quantityLabel);

				var measureUnitLabel = new Label();
				Grid.SetRow(measureUnitLabel, 2);
				Grid.SetColumn(measureUnitLabel, 2);
				measureUnitLabel.FontAttributes = FontAttributes.Bold;
				measureUnitLabel.InputTransparent = true;
				measureUnitLabel.SetBinding(Label.TextProperty, new Binding("MeasureUnit", stringFormat: "UM: {0}"));
				measureUnitLabel.SetBinding(Label.TextColorProperty, new Binding("Status", converter: GetConverter("DeliveryLineForegroundConverter")));
				contentGrid.Children.Add(measureUnitLabel);

				frame.Content = contentGrid;
				return frame;
			}

			private IValueConverter GetConverter(string key)
			{
				if (parentValues != null)
				{
					foreach (var parent in parentValues)
					{
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
						{
							return (IValueConverter)value;
						}
					}
				}
				if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
				{
					return (IValueConverter)applicationValue;
				}
				throw new InvalidOperationException("StaticResource not found for key " + key);
			}
		}
    }
}
