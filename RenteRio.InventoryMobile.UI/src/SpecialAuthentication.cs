/*
 * Obtains a user holding a given permission: the current user if allowed, otherwise one picked
 * from the server's user list and confirmed by password. It returns null when the list cannot be
 * read, a dialog is cancelled, the password check fails, the chosen user lacks the permission, or
 * an exception occurs, which is passed to App.ExceptionHandler.
 */
using System;
using System.CodeDom.Compiler;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models.Security;
using RenteRio.XamarinForms;
using Permission = RenteRio.Mobitools.Services.Abstractions.Authentication.Permission;
using Xamarin.Forms;



namespace RenteRio.InventoryMobile.UI
{
  internal static class  SpecialAuthentication
  {
    public static async Task<User> Authenticate(Permission permission)
    {
      try
      {
        if (App.AuthenticationService.CurrentUser.Can(permission))
          return App.AuthenticationService.CurrentUser.User;

        var res = await MobileRestApi.Instance.GetUsers(false);

        if (!res.Success)
        {
          await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire utilizatori",
            res.ErrorMessage, false, "Renunță", "Reîncearcă");
          return null;
        }

        var dlg = new UsersDialog(res.Users, "Acces special");
        if (await dlg.Show(Application.Current.MainPage.Navigation, true) ==
            DialogButtonType.Okay && dlg.SelectedItem != null)
        {
          if (dlg.SelectedItem is User user)
          {
            var dlgPass = new PasswordDialog(user);
            if (await dlgPass.Show(Application.Current.MainPage.Navigation, true) == DialogButtonType.Okay)
            {
              var u = dlgPass.User;
              // The null-conditional check counts a missing User result from the dialog as a
              // failure instead of throwing.
              if (u?.Success == true && u.Can(permission))
              {
                return u.User;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        await App.ExceptionHandler(e);
      }

      return null;
    }
  }
}
