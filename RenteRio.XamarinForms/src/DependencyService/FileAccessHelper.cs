using System;
using System.IO;

namespace RenteRio.XamarinForms.DependencyService
{
    /// <summary>
    /// Files in the application's personal folder (where the local database lives), named without
    /// a path.
    /// </summary>
    public static class FileAccessHelper
    {
        public static string GetLocalFilePath(string fileName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), fileName);
        }

        public static bool DoesFileExist(string fileName)
        {
            return File.Exists(GetLocalFilePath(fileName));
        }

        public static void CopyFile(string sourceFileName, string destinationFileName, bool overwrite)
        {
            File.Copy(GetLocalFilePath(sourceFileName), GetLocalFilePath(destinationFileName), overwrite);
        }
    }
}
