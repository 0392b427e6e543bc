using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// An item of a swipeable list that tells whether its swipe panel or its info panel is open, so
    /// the list can keep only one open at a time.
    /// </summary>
    public interface IBaseSwipeModel : INotifyPropertyChanged
    {
        bool SwipePanelOpened { get; set; }
        bool InfoPanelOpened { get; set; }
    }

    public class BaseSwipeModel : IBaseSwipeModel
    {
        bool _swipePanelOpened;
        bool _infoPanelOpened;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool SwipePanelOpened
        {
            get { return _swipePanelOpened; }
            set { if (_swipePanelOpened != value) { _swipePanelOpened = value; OnPropertyChanged(); } }
        }

        public bool InfoPanelOpened
        {
            get { return _infoPanelOpened; }
            set { if (_infoPanelOpened != value) { _infoPanelOpened = value; OnPropertyChanged(); } }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
