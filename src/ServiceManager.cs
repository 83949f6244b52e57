/*
 * Controls the product's Windows services through UpdateCheck. It stops them and ends helper
 * processes before the update, starts only the supervisor in between, and starts all services at
 * the end. Failures are rethrown as AutoUpdaterException.
 */
using valreza.AF.Common.Logging;
using valreza.Update.Downloader.Services;
using System;
using System.Linq;

namespace valreza.UpdateMigrationAndBackupTool {
    public class ServiceManager {
        private static readonly ILog _log = LogManager.GetLogger(typeof(ServiceManager));
        public void StopOrKillCaptureThis() {
            try {
                UpdateCheck.StopServices(false);
                _log.Info("Dienste wurden erfolgreich gestoppt.");
                // The processes with these names are ended only after the services have stopped.
                UpdateCheck.TryProcessKill(false, new string[] { "LearningTool", "valreza.MasterDataMigration", "valreza.MasterDataSyncConsole", "valreza.Cleaner" });
            } catch(Exception ex) {
                throw new AutoUpdaterException("Dienste konnten nicht  gestoppt werden.", ex);
            }
        }

        public void StartServices() {
            try {
                UpdateCheck.StartServices(false);
                _log.Info("Dienste wurden erfolgreich gestartet.");
            } catch(Exception ex) {
                throw new AutoUpdaterException("Dienste konnten nicht wieder gestartet werden", ex);
            }
        }

        public void StartSupervisor() {
            try {
                var valrezaServices = UpdateCheck.GetValrezaServices(false);
                // Matches a display name or service name that contains SUPERVISOR, ignoring case,
                // and takes the first hit.
                var supervisorService = valrezaServices.FirstOrDefault(service => service.DisplayName.ToUpper().Contains("SUPERVISOR") || service.ServiceName.ToUpper().Contains("SUPERVISOR"));
                // When no service matches, nothing is started, but the success message below is
                // still logged.
                if(supervisorService != null) {
                    UpdateCheck.StartService(supervisorService);
                }

                _log.Info("Supervisor wurde erfolgreich gestartet.");
            } catch(Exception ex) {
                throw new AutoUpdaterException("Der Supervisor konnte nicht gestartet werden", ex);
            }
        }
    }
}
