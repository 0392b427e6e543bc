using Xamarin.Forms;

namespace RenteRio.XamarinForms.UI.Interfaces
{
    /// <summary>
    /// A view that shows its items in a CollectionView, so its view model can scroll to an item.
    /// </summary>
    public interface IHasCollectionView
    {
        CollectionView CollectionView { get; }
    }

    /// <summary>
    /// A view model that is given the view showing its items.
    /// </summary>
    public interface IHasCollectionViewModel
    {
        IHasCollectionView View { get; set; }
    }
}
