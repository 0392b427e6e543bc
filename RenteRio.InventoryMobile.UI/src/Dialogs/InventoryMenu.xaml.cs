/*
 * Presents a small menu dialog that reports the user's choice through SelectedMenuItem. The Info
 * button and the search-mode switch set the matching item and close with true, while the other
 * button closes with false.
 */
using RenteRio.XamarinForms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InventoryMenu : BaseDialog
    {
        public static readonly BindableProperty SearchModeProperty
            = BindableProperty.Create(nameof(SearchMode), typeof(bool), typeof(bool), false, BindingMode.TwoWay);

        public bool SearchMode
        {
            get => (bool)GetValue(SearchModeProperty);
            set => SetValue(SearchModeProperty, value);
        }

        /// <summary>
        /// Only set on paths that call Close(true), so it is meaningful only after a true result.
        /// </summary>
        public MenuItem SelectedMenuItem { get; private set; }

        public InventoryMenu()
        {
            InitializeComponent();
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            // Leaves SelectedMenuItem untouched, so a previously stored value remains.
            Close(false);
        }

        private void btnInfo_Clicked(object sender, EventArgs e)
        {
            SelectedMenuItem = MenuItem.Info;
            Close(true);
        }

        private async void swEANMode_Toggled(object sender, ToggledEventArgs e)
        {
            // Yielding lets the Toggled event handler return before the dialog closes.
            await System.Threading.Tasks.Task.Yield();
            SelectedMenuItem = MenuItem.SearchMode;
            Close(true);

        }

        public enum MenuItem
        {
            SearchMode,
            Info
        }
    }
}
