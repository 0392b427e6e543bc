/*
 * Content view for the no-data case, with a one-way bindable Text property that carries a default
 * message.
 */
using RenteRio.XamarinForms.Extensions;
using System.CodeDom.Compiler;
using Xamarin.CommunityToolkit.Initializer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class EmptyDataView : ContentView
  {
    /// <summary>
    /// The default message is shown whenever nothing binds or sets Text.
    /// </summary>
    public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string),
      typeof(string),
      defaultValue: "lipsă date", defaultBindingMode: BindingMode.OneWay);

    public string Text
    {
      get { return (string)GetValue(TextProperty); }
      private set { SetValue(TextProperty, value); }
    }

    public EmptyDataView()
    {
      this.InitializeComponent();
    }
  }
}
