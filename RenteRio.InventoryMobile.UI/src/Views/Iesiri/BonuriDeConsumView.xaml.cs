/*
 * Code-behind for a page that sets its bound view model's IsRefreshing flag each time it appears,
 * and collapses the exp expander on tap.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BonuriDeConsumView : BaseContentPage
{
    /// <summary>
    /// Evaluates to null rather than throwing when BindingContext is unset or of another type.
    /// </summary>
    BonuriDeConsumViewModel vm => BindingContext as BonuriDeConsumViewModel;
    public BonuriDeConsumView()
    {
        InitializeComponent();
    }

    void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
    {
        exp.IsExpanded = false;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // If no matching view model is bound yet, appearing changes nothing.
        if (vm is not null)
        {
            vm.IsRefreshing = true;
        }
    }
}
