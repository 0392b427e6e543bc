using RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates;
using RenteRio.InventoryMobile.UI.ViewModels.Cashing;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Views.Cashing
{
    public partial class CashingsView
    {
        /// <summary>
        /// Builds a group heading of the cashings list.
        /// </summary>
        private sealed class GroupHeaderTemplateLoader
        {
            internal object[] parentValues;
            internal CashingsView root;

            internal object LoadDataTemplate() => CreateGroupHeaderView();
        }

        /// <summary>
        /// Builds a group closing strip of the cashings list.
        /// </summary>
        private sealed class GroupFooterTemplateLoader
        {
            internal object[] parentValues;
            internal CashingsView root;

            internal object LoadDataTemplate() => CreateGroupFooterView();
        }

        /// <summary>
        /// Builds a cashing row: tapping it opens the cashing, its swipe button prints it; both
        /// commands are the list's view model's, with the row's CODTrezor1.
        /// </summary>
        private sealed class CashingItemTemplateLoader
        {
            internal object[] parentValues;
            internal CashingsView root;

            internal object LoadDataTemplate()
            {
                var view = new IncasareCollectionItemView();
                var listContext = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CashingsViewModel));
                view.SetBinding(IncasareCollectionItemView.PrintCommandProperty, new Binding(nameof(CashingsViewModel.PrintCommand), source: listContext));
                view.SetBinding(IncasareCollectionItemView.PrintCommandParameterProperty, nameof(GroupedCashingItemViewModel.CODTrezor1));
                view.SetBinding(SwipeableCollectionItemView.TapCommandProperty, new Binding(nameof(CashingsViewModel.OnItemSelectedCommand), source: listContext));
                view.SetBinding(SwipeableCollectionItemView.TapCommandParameterProperty, nameof(GroupedCashingItemViewModel.CODTrezor1));
                return view;
            }
        }
    }
}
