/*
 * Shows a progress dialog that downloads a new app package from the update path into a local file
 * and then hands that file to the platform updater. Do streams the download through the REST API
 * with a Progress<float>, whose callback rescales each report into the dialog's Progress value.
 */
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.XamarinForms;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
  public class DownloadNewVersionDialog : BaseProgressDialog
  {
    private string _updatePath;

    public DownloadNewVersionDialog(string updatePath)
      : base(Fonts.Download)
    {
      RetryButtonText = "Reîncearcă";
      AbortButtonText = "Renunță";
      CancelButtonText = "Renunță";

      ErrorTitleText = "Eroare versiune nouă";

      _updatePath = updatePath;
    }

    protected override async Task<DoResult> Do()
    {
      ShowProgress = true;
      SetDialogIcon(Fonts.Download);
      Title = "Descărcare versiune nouă";
      Text = "";

      var fileName = "InventoryMobile.apk";
      Progress = 0;
      var progress = new Progress<float>();
      progress.ProgressChanged += Progress_ProgressChanged;
      var path = DependencyService.Updater.GetDownloadPath(fileName);
      // FileMode.Create overwrites any earlier download, and the using block closes the stream
      // before UpdateApp opens the finished file.
      using (var destination = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
      {
        await MobileRestApi.Instance.DownloadNewVersionAsync(_updatePath, destination, progress);
      }
      DependencyService.Updater.UpdateApp(path);

      return new DoResult();
    }

    private void Progress_ProgressChanged(object sender, float e)
    {
      // Reports arrive as percentages, so 45 becomes 0.45.
      Progress = e / 100d;
    }
  }
}
