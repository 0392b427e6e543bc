/*
 * Carries no state or commands; everything comes from BaseViewModel.
 */
using RenteRio.Essentials.MVVM.Base;

namespace RenteRio.InventoryMobile.UI.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        public LoginViewModel()
        {
        }
    }
}
