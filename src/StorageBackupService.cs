/*
 * Zips the whole storage directory into one archive when DoStorageBackup is set. An empty or
 * missing StoragePath only logs an error and returns, so the update goes on without a storage
 * backup. Failures while zipping are rethrown as AutoUpdaterException.
 */
using System;
using System.IO;
using valreza.AF.Common.Logging;
using Ionic.Zip;

namespace valreza.UpdateMigrationAndBackupTool {
    public class StorageBackupService {
        private static readonly ILog _log = LogManager.GetLogger(typeof(StorageBackupService));
        public void CreateStorageBackup(AutoUpdateSettings settings) {
            try {
                _log.Info(string.Format("DoStorageBackup={0}", settings.DoStorageBackup));
                if (!settings.DoStorageBackup) {
                    return;
                }
                if(string.IsNullOrWhiteSpace(settings.StoragePath)) {
                    _log.Error("StoragePath is empty");
                    return;
                }
                if(!Directory.Exists(settings.StoragePath)) {
                    _log.Error($"{settings.StoragePath} does not exist");
                    return;
                }

                // The file name is fixed, so every run writes to the same Storage_Backup.zip path
                // under StorageBackupPath.
                var zipPath = settings.StorageBackupPath + @"\Storage_Backup.zip";
                using(var zip = new ZipFile()) {
                    // Zip64 is used only when the archive exceeds the classic zip size or entry
                    // limits.
                    zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                    // The empty archive folder name puts the storage contents at the archive root.
                    zip.AddDirectory(settings.StoragePath, "");
                    zip.Save(zipPath);
                    _log.Info("Storage '" + settings.StoragePath + "' erfolgreich gesichert unter '" + zipPath + "'.");
                }
            } catch(Exception ex) {
                _log.Error(ex);
                throw new AutoUpdaterException("Das Storage aus \"" + settings.StoragePath + "\" konnte nicht gesichert werden", ex);
            }
        }
    }
}
