/*
 * Wraps the UpdateCheck library to find the single installed application and pick the newest
 * online package above its version. It also downloads, unpacks and installs that package, then
 * removes the downloads. Every failure while installing is rethrown as AutoUpdaterException, and
 * the lookup methods throw it when nothing suitable is found.
 */
using System;
using System.Linq;
using valreza.AF.Common.Logging;
using valreza.Update.Downloader.Services;

namespace valreza.UpdateMigrationAndBackupTool {
    public class CaptureThisUpdater {
        private static readonly ILog _log = LogManager.GetLogger(typeof(CaptureThisUpdater));

        public InstalledApplication GetInstalledApplication(string captureThisPath) {
            _log.Info("GetInstalledApplication...");
            var installedApplications = UpdateCheck.LoadInstalledApplications(captureThisPath).OrderByDescending(x => x.Priority).ToList();
            // The message listing every found path is built before the count check and is used
            // only when more than one instance exists.
            var message = "In dem Pfad \"" + captureThisPath + "\" wurden mehrere Instanzen des VALREZA Assistenten gefunden";
            foreach(var application in installedApplications) {
                message += Environment.NewLine + application.FullApplicationPath;
            }

            // Exactly one instance is required: zero or several both throw, so the priority
            // ordering never picks between candidates.
            if(installedApplications.Count == 0) {
                throw new AutoUpdaterException("In dem Pfad \"" + captureThisPath + "\" wurde keine Instanz des VALREZA Assistenten gefunden");
            } else if(installedApplications.Count > 1) {
                throw new AutoUpdaterException(message);
            }
            return installedApplications.First();
        }

        public void DownloadAndInstallUpdatePackage(AvailablePackage updatePackage, AutoUpdateSettings settings) {
            try {
                _log.Info("DownloadUpdate...");
                var packagePath = UpdateCheck.DownloadUpdate(updatePackage, null);
                _log.Info("UnzipWithRetry...");
                UpdateCheck.UnzipWithRetryToRootDirectory(packagePath);
                // Version checks sit between the steps: the app version after unpacking, and the
                // database version after the updater has run. A mismatch throws before the
                // downloaded files are cleared.
                UpdateCheck.CheckAppVersion(updatePackage.Version);
                _log.Info("RunUpdater...");
                UpdateCheck.RunUpdater(settings.ConnectionString);
                UpdateCheck.CheckDBVersion(settings.ConnectionString, updatePackage.Version);
                _log.Info("ClearDownloadedUpdates...");
                UpdateCheck.ClearDownloadedUpdates();
            } catch(Exception ex) {
                throw new AutoUpdaterException("Fehler beim Aktualisieren des VALREZA Assistenten", ex);
            }
        }

        public AvailablePackage GetLatestAvailableUpdatePackage(InstalledApplication installedApplication) {
            var availablePackages = UpdateCheck.LoadAvailablePackages();
            if(!availablePackages.Packages.Any()) {
                throw new AutoUpdaterException("Es wurden ONLINE keine Update Pakete gefunden");
            }

            // Keeps only versions strictly greater than the installed one and takes the highest.
            // With 2.1 installed and 2.0, 2.2 and 2.3 online, it returns 2.3. With 2.3 installed,
            // nothing remains and the check below throws.
            var updatePackage = availablePackages.Packages?.Where(availablePackage => availablePackage.Version > installedApplication.Version).OrderByDescending(availablePackage => availablePackage.Version).FirstOrDefault();
            if(updatePackage == null) {
                throw new AutoUpdaterException("Es gibt keine neuere Version, als die bereits installierte Version: \"" + installedApplication.VersionString + "\"");
            }

            return updatePackage;
        }
    }
}
