/*
 * Read-only page that exposes its list control and, when bound to a view model implementing
 * IHasCollectionViewModel, hands itself to that view model so it can reach the list.
 */
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Extensions;
using RenteRio.XamarinForms.UI.Interfaces;

using Xamarin.CommunityToolkit.Extensions;

using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri.BonuriDeConsum
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BonDeConsumReadOnlyView : BaseContentPage, IHasCollectionView
    {
        #region Public Members

        public Xamarin.Forms.CollectionView CollectionView
        {
            get
            {
                // cvItems is created by InitializeComponent, so this is only set after the
                // constructor has run.
                return cvItems;
            }
        }

        public BonDeConsumReadOnlyView()
        {
            InitializeComponent();
        }

        #endregion Public Members

        #region Overridden

        protected override void OnBindingContextChanged()
        {
            // Other binding contexts are skipped, and nothing clears a View set earlier on a
            // previous view model.
            if (BindingContext is IHasCollectionViewModel vm)
            {
                vm.View = this;
            }

            base.OnBindingContextChanged();
        }

        #endregion Overridden
    }
}
