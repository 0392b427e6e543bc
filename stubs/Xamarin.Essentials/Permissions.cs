// Stand-in for Xamarin.Essentials Permissions and PermissionStatus (Android build): a permission's
// status is what the Android package manager answers for each of its runtime permissions.
using System.Threading.Tasks;
using Android.Content.PM;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown = 0,
        Denied = 1,
        Disabled = 2,
        Granted = 3,
        Restricted = 4,
        Limited = 5
    }

    public static partial class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().CheckStatusAsync();

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().RequestAsync();

        public abstract class BasePermission
        {
            public abstract Task<PermissionStatus> CheckStatusAsync();

            public abstract Task<PermissionStatus> RequestAsync();
        }

        public abstract class BasePlatformPermission : BasePermission
        {
            public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions { get; }

            public override Task<PermissionStatus> CheckStatusAsync()
            {
                var context = Platform.AppContext;
                foreach (var (permission, isRuntime) in RequiredPermissions ?? new (string, bool)[0])
                    if (isRuntime && context.PackageManager.CheckPermission(permission, context.PackageName) != Permission.Granted)
                        return Task.FromResult(PermissionStatus.Denied);
                return Task.FromResult(PermissionStatus.Granted);
            }

            /// <summary>What is not granted yet is asked of the user; here the package manager's grant is the answer.</summary>
            public override Task<PermissionStatus> RequestAsync() => CheckStatusAsync();
        }
    }
}
