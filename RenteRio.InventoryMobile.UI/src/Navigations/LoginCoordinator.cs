using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.XamarinForms.UI.Navigation;

namespace RenteRio.InventoryMobile.UI.Navigations
{
    /// <summary>
    /// Coordinator of the login screen: the App starts it at launch and HomeCoordinator starts it
    /// again on logout. Its root page is the LoginPage, which connects and lists the users.
    /// </summary>
    public class LoginCoordinator : BaseCoordinator<LoginPage>
    {
    }
}
