/*
 * Builds the partner detail page in code, binding its labels and lists to Partener properties.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Partners;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Pages
{
    public partial class PartenerDetailPage : BaseContentPage
    {
        private void InitializeComponent()
        {
            this.SetDynamicResource(BackgroundColorProperty, "PageBackground");
            Title = "Detalii Partener";

            // Container principal
            var mainGrid = new Grid();
            var scrollView = new ScrollView();
            var contentContainer = new StackLayout
            {
                Padding = new Thickness(20),
                Spacing = 20
            };

            // HEADER - Denumire Partener
            var headerLabel = new Label
            {
                FontSize = 24,
                FontAttributes = FontAttributes.Bold
            };
            headerLabel.SetBinding(Label.TextProperty, new Binding
            {
                Path = "Partener.Denumire"
            });
            headerLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");

            // GRID pentru CUI, RegCom și Observații
            var ciRegComGrid = new Grid
            {
                RowSpacing = 10
            };
            ciRegComGrid.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,*"));
            ciRegComGrid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,Auto"));
            ciRegComGrid.SetValue(Grid.RowSpacingProperty, 10d);

            var ciHeaderLabel = new Label
            {
                FontSize = 12,
                Text = "Cod Fiscal (CUI)"
            };
            ciHeaderLabel.SetDynamicResource(Label.TextColorProperty, "TitleSubTitleColor");

            var ciValueLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16
            };
            ciValueLabel.SetBinding(Label.TextProperty, new Binding
            {
                Path = "Partener.CodFiscal"
            });
            ciValueLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");

            var ciContainer = new StackLayout
            {
                Children = { ciHeaderLabel, ciValueLabel }
            };
            ciContainer.SetValue(Grid.RowProperty, 0);
            ciContainer.SetValue(Grid.ColumnProperty, 0);
            ciRegComGrid.Children.Add(ciContainer);

            var regComHeaderLabel = new Label
            {
                FontSize = 12,
                Text = "Reg. Com."
            };
            regComHeaderLabel.SetDynamicResource(Label.TextColorProperty, "TitleSubTitleColor");

            var regComValueLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16
            };
            regComValueLabel.SetBinding(Label.TextProperty, new Binding
            {
                Path = "Partener.RegCom"
            });
            regComValueLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");

            var regComContainer = new StackLayout
            {
                Children = { regComHeaderLabel, regComValueLabel }
            };
            regComContainer.SetValue(Grid.RowProperty, 0);
            regComContainer.SetValue(Grid.ColumnProperty, 1);
            ciRegComGrid.Children.Add(regComContainer);

            // Container pentru Observații
            var obsContainer = new StackLayout();
            obsContainer.SetValue(Grid.RowProperty, 1);
            obsContainer.SetValue(Grid.ColumnSpanProperty, 2);
            // Header pentru Observații
            var obsHeaderLabel = new Label
            {
                FontSize = 12,
                Text = "Observații"
            };
            obsHeaderLabel.SetDynamicResource(Label.TextColorProperty, "TitleSubTitleColor");
            obsContainer.Children.Add(obsHeaderLabel);

            // Content Observații
            var obsValueLabel = new Label
            {
                FontSize = 14
            };
            obsValueLabel.SetBinding(Label.TextProperty, new Binding
            {
                Path = "Partener.Observatii"
            });
            obsValueLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
            obsContainer.Children.Add(obsValueLabel);
            ciRegComGrid.Children.Add(obsContainer);

            // Frame pentru CUI, RegCom și Observații
            var ciObsFrame = new Frame
            {
                Padding = new Thickness(15)
            };
            ciObsFrame.SetDynamicResource(BackgroundColorProperty, "TitleBackgroundColor");
            ciObsFrame.CornerRadius = 10;
            ciObsFrame.HasShadow = false;
            ciObsFrame.Content = ciRegComGrid;

            // SECȚIUNE ADRESE
            var adreseLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 18,
                Text = "Adrese"
            };
            adreseLabel.Margin = new Thickness(0, 10, 0, 0);
            adreseLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
            var adreseList = new StackLayout
            {
                Spacing = 10
            };
            adreseList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding
            {
                Path = "Partener.Addresses"
            });
            adreseList.SetValue(StackLayout.SpacingProperty, 10d);
            var dataTemplateAdrese = new DataTemplate(() =>
            {
                var stackLayout = new StackLayout
                {
                    Spacing = 6
                };
                var denumireLabel = new Label
                {
                    FontSize = 16,
                    FontAttributes = FontAttributes.Bold
                };
                denumireLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
                denumireLabel.SetBinding(Label.TextProperty, new Binding
                {
                    Path = "Denumire"
                });
                var adresaLabelDisplay = new Label();
                adresaLabelDisplay.SetDynamicResource(Label.TextColorProperty, "Foreground");
                adresaLabelDisplay.SetBinding(Label.TextProperty, new Binding
                {
                    Path = "AdresaFormatata"
                });

                stackLayout.Children.Add(denumireLabel);
                stackLayout.Children.Add(adresaLabelDisplay);
                return stackLayout;
            });
            adreseList.SetValue(BindableLayout.ItemTemplateProperty, dataTemplateAdrese);

            // SECȚIUNE PERSOANE DE CONTACT
            var contacteLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 18,
                Text = "Persoane de Contact"
            };
            contacteLabel.Margin = new Thickness(0, 10, 0, 0);
            contacteLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
            var contacteList = new StackLayout
            {
                Spacing = 10
            };
            contacteList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding
            {
                Path = "Partener.Contacte"
            });
            contacteList.SetValue(StackLayout.SpacingProperty, 10d);
            var dataTemplateContacte = new DataTemplate(() =>
            {
                var contactFrame = new Frame
                {
                    BackgroundColor = Color.FromRgba(0, 0, 0, 0.025),
                    Padding = new Thickness(15),
                    HasShadow = true,
                    CornerRadius = 8
                };

                var stackLayout = new StackLayout
                {
                    Spacing = 6
                };

                // Nume contact
                var numeLabel = new Label
                {
                    FontSize = 16,
                    FontAttributes = FontAttributes.Bold
                };
                numeLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
                numeLabel.SetBinding(Label.TextProperty, new Binding
                {
                    Path = "Nume"
                });

                // Funcție
                var functieLabelDisplay = new Label();
                functieLabelDisplay.SetDynamicResource(Label.TextColorProperty, "Foreground");
                functieLabelDisplay.SetBinding(Label.TextProperty, new Binding
                {
                    Path = "Functie"
                });

                // Adresa
                var adresaLabelDisplay = new Label();
                adresaLabelDisplay.SetDynamicResource(Label.TextColorProperty, "Foreground");
                adresaLabelDisplay.SetBinding(Label.TextProperty, new Binding
                {
                    Path = "Adresa"
                });

                // Observatii
                var observariLabel = new Label();
                observariLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
                observariLabel.SetBinding(Label.TextProperty, new Binding
                {
                    Path = "Observatii"
                });

                stackLayout.Children.Add(numeLabel);
                stackLayout.Children.Add(functieLabelDisplay);
                stackLayout.Children.Add(adresaLabelDisplay);
                stackLayout.Children.Add(observariLabel);

                contactFrame.Content = stackLayout;
                return contactFrame;
            });
            contacteList.SetValue(BindableLayout.ItemTemplateProperty, dataTemplateContacte);

            // Assemble containers
            contentContainer.Children.Add(headerLabel);
            contentContainer.Children.Add(ciObsFrame);
            contentContainer.Children.Add(adreseLabel);
            contentContainer.Children.Add(adreseList);
            contentContainer.Children.Add(contacteLabel);
            contentContainer.Children.Add(contacteList);
            scrollView.Content = contentContainer;
            mainGrid.Children.Add(scrollView);
            Content = mainGrid;
        }
    }
}
