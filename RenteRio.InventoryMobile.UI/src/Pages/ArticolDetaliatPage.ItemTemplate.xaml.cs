/*
 * Builds, in code, a white rounded card that shows one item's details: a three-column grid of
 * labels whose text is bound by property name to the current binding context. The page constructor
 * only loads its XAML. The nested template class puts a purchase-date line and a stock row at the
 * top, then a caption/value block, then a supplier block and a producer block, with thin gray
 * separators between sections. Small helpers create each label or separator and set its row and
 * columns.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.Mobitools.Services.Abstractions;

namespace RenteRio.InventoryMobile.UI.Pages;

public partial class ArticolDetaliatPage : BaseContentPage
{
  public ArticolDetaliatPage()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Holds the card builder and the helpers that place each label, value or separator in its row.
  /// </summary>
  private sealed class ArticolDetaliatTemplate
  {
    /// <summary>
    /// Each call builds a new Frame and Grid, so no controls are shared between cards.
    /// </summary>
    internal object LoadDataTemplate()
    {
      var frame = new Frame
      {
        Padding = new Thickness(10d),
        BackgroundColor = Color.White,
        CornerRadius = 10f,
        HasShadow = false
      };

      var grid = new Grid
      {
        RowSpacing = 1d
      };
      // Column 0 takes the remaining width for captions and full-width lines, while columns 1 and
      // 2 size to their content: the vertical rule and the right-aligned values.
      grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
      grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
      grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
      for (var row = 0; row < 16; row++)
      {
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
      }

      var dataAchizitie = new Label();
      // No row or column is set, so this label sits at row 0, column 0.
      dataAchizitie.SetBinding(Label.TextProperty, "DataAchizitie", stringFormat: "Data achizitie: {0}");
      grid.Children.Add(dataAchizitie);

      // A nested grid lets the two stock labels share row 1 without depending on the outer
      // columns, because it spans all three.
      var stocGrid = new Grid();
      Grid.SetRow(stocGrid, 1);
      Grid.SetColumnSpan(stocGrid, 3);

      var stoc = new Label
      {
        FontSize = 13d,
        TextColor = Color.Black
      };
      // A Stoc value of 12 would display as "Stoc: 12".
      stoc.SetBinding(Label.TextProperty, "Stoc", stringFormat: "Stoc: {0}");
      stocGrid.Children.Add(stoc);

      var stocRezervat = new Label
      {
        FontSize = 12d,
        HorizontalTextAlignment = TextAlignment.End,
        TextColor = Color.Black
      };
      Grid.SetColumn(stocRezervat, 1);
      stocRezervat.SetBinding(Label.TextProperty, "StocRezervat", stringFormat: "Stoc rezervat: {0}");
      stocGrid.Children.Add(stocRezervat);

      grid.Children.Add(stocGrid);

      grid.Children.Add(CreateSeparator(2));

      var verticalSeparator = new BoxView
      {
        BackgroundColor = Color.LightGray,
        HorizontalOptions = LayoutOptions.Center,
        VerticalOptions = LayoutOptions.FillAndExpand,
        WidthRequest = 1d
      };
      Grid.SetRow(verticalSeparator, 3);
      // Rows 3 to 6 match the four caption/value pairs below, so the span must change if pairs are
      // added or moved.
      Grid.SetRowSpan(verticalSeparator, 4);
      Grid.SetColumn(verticalSeparator, 1);
      grid.Children.Add(verticalSeparator);

      grid.Children.Add(CreateCaption(3, "Tip Contabil:"));
      grid.Children.Add(CreateValue(3, "TipContabil"));
      grid.Children.Add(CreateCaption(4, "Gestiune:"));
      grid.Children.Add(CreateValue(4, "Gestiune"));
      grid.Children.Add(CreateCaption(5, "Clasa:"));
      grid.Children.Add(CreateValue(5, "DenumireClasa"));
      grid.Children.Add(CreateCaption(6, "Clasa statistică:"));
      grid.Children.Add(CreateValue(6, "DenumireClasaStatistica"));

      grid.Children.Add(CreateSeparator(7));

      // Only the first line of each block is bold, which marks it as the block's heading.
      grid.Children.Add(CreateLine(8, "Furnizor", "Furnizor: {0}", true));
      grid.Children.Add(CreateLine(9, "CodFiscalFurnizor", "Cod Fiscal: {0}", false));
      grid.Children.Add(CreateLine(10, "CodInternFurnizor", "Cod Intern: {0}", false));
      grid.Children.Add(CreateLine(11, "CodExternFurnizor", "Cod Extern: {0}", false));

      grid.Children.Add(CreateSeparator(12));

      grid.Children.Add(CreateLine(13, "Producator", "Producator: {0}", true));
      grid.Children.Add(CreateLine(14, "CodFiscalProducator", "Cod Fiscal: {0}", false));
      grid.Children.Add(CreateLine(15, "CodInternProducator", "Cod Intern: {0}", false));
      grid.Children.Add(CreateLine(16, "CodExternProducator", "Cod Extern: {0}", false));

      frame.Content = grid;
      return frame;
    }

    private static Label CreateCaption(int row, string text)
    {
      var label = new Label
      {
        Text = text,
        VerticalTextAlignment = TextAlignment.Center
      };
      Grid.SetRow(label, row);
      return label;
    }

    /// <summary>
    /// Places the label in column 2 and binds it without a format, so the bound value is shown as
    /// is, aligned to the right.
    /// </summary>
    private static Label CreateValue(int row, string path)
    {
      var label = new Label
      {
        HorizontalTextAlignment = TextAlignment.End,
        VerticalTextAlignment = TextAlignment.Center
      };
      Grid.SetRow(label, row);
      Grid.SetColumn(label, 2);
      label.SetBinding(Label.TextProperty, path);
      return label;
    }

    /// <summary>
    /// Spans all three columns so long formatted text is not squeezed into the caption column.
    /// </summary>
    private static Label CreateLine(int row, string path, string format, bool bold)
    {
      var label = new Label
      {
        TextColor = Color.Black
      };
      if (bold)
      {
        label.FontAttributes = FontAttributes.Bold;
      }
      Grid.SetRow(label, row);
      Grid.SetColumnSpan(label, 3);
      label.SetBinding(Label.TextProperty, path, stringFormat: format);
      return label;
    }

    /// <summary>
    /// A one-unit-high gray line that spans the whole card width and divides the sections.
    /// </summary>
    private static BoxView CreateSeparator(int row)
    {
      var separator = new BoxView
      {
        BackgroundColor = Color.LightGray,
        HeightRequest = 1d
      };
      Grid.SetRow(separator, row);
      Grid.SetColumnSpan(separator, 3);
      return separator;
    }
  }
}
