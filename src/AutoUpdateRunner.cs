/*
 * Runs one unattended update as a fixed sequence. It stops services and helper processes, backs up
 * storage and the database, then downloads and installs the package. Next it imports master data,
 * starts the supervisor and migrates fields. Last, it ends maintenance mode and restarts the
 * services. Nothing here catches exceptions, so the first failing step stops the sequence and no
 * later step runs.
 */
using valreza.Update.Downloader.Services;

namespace valreza.UpdateMigrationAndBackupTool {
    public class AutoUpdateRunner {
        public void RunAutoUpdate(AutoUpdateSettings settings, AvailablePackage updatePackage) {
            var serviceManager = new ServiceManager();
            var storageBackupService = new StorageBackupService();
            var databaseBackupService = new DatabaseBackupService();
            var captureThisUpdater = new CaptureThisUpdater();
            var externalToolRunner = new ExternalToolRunner();
            var captureThisService = new CaptureThisService();

            serviceManager.StopOrKillCaptureThis();
            storageBackupService.CreateStorageBackup(settings);
            databaseBackupService.CreateDatabaseBackup(settings);
            captureThisUpdater.DownloadAndInstallUpdatePackage(updatePackage, settings);
            externalToolRunner.ImportMasterData(settings);
            serviceManager.StartSupervisor();
            externalToolRunner.MigrateCompanyOrganizationvalreZaFields(settings);
            captureThisService.DeactivateMaintenanceMode(settings.ConnectionString);
            serviceManager.StartServices();
        }
    }
}
