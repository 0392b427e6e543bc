using System.Threading.Tasks;
using RenteRio.WinMENTOR.API.Models.Security;

namespace RenteRio.Mobitools.Services.Abstractions.Authentication
{
    /// <summary>
    /// Signs a user in and holds the signed-in user and their company configuration.
    /// </summary>
    public interface IAuthenticationService
    {
        AuthenticatedUser CurrentUser { get; set; }

        UserFirmaConfig CurrentUserFirmaConfig { get; }

        Task<AuthenticatedUser> LoginAsync(User user, string password);

        Task LoadUserFirmaConfigs(int companyId);
    }
}
