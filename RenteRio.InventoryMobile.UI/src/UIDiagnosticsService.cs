/*
 * Wraps a diagnostics service for UI use: an exception is first logged through the shared
 * Diagnostics instance, then its message is shown in an error dialog.
 */
using System.CodeDom.Compiler;
using System.Threading.Tasks;
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Diagnostics.XF;
using RenteRio.InventoryMobile.Core;
using RenteRio.XamarinForms;
using Newtonsoft.Json;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI
{
  internal class UIDiagnosticsService : IUIDiagnosticsService
  {
    private IDiagnosticsService _diagnosticsService;

    public UIDiagnosticsService(IDiagnosticsService diagnosticsService)
    {
      _diagnosticsService = diagnosticsService;
    }

    public IDiagnosticsService Core => _diagnosticsService;

    public async Task ExceptionHandlerAsync(System.Exception ex, string displayTitle = null)
    {
      Diagnostics.XF.Diagnostics.Instance.Error(ex);
      // App.Navigation resolves the top page at call time, so the dialog opens over any modal that
      // is showing.
      await ErrorDialog.Show(App.Navigation, "Eroare!", ex.Message, false, "Renunță", "Reîncearcă");
    }
  }
}
