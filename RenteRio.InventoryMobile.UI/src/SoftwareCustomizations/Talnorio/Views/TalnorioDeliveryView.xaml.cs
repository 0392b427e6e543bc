/*
 * Code-behind for a compiled XAML page that exposes its item list and hands itself to any
 * collection-view-aware view model it is bound to.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;



namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TalnorioDeliveryView : BaseContentPage, IHasCollectionView
	{
		public CollectionView CollectionView => cvItems;

		public TalnorioDeliveryView()
		{
			InitializeComponent();
		}

		protected override void OnBindingContextChanged()
		{
			// Binding contexts that don't implement this interface are ignored, so the page still
			// loads without a view-model link.
			if (BindingContext is IHasCollectionViewModel vm)
				vm.View = this;

			base.OnBindingContextChanged();
		}
	}
}
