/*
 * Launches two console tools from the installation's Server folder, master data import and field
 * migration, passing the connection string and options as switches. Both go through
 * ExecuteAndWaitForExit, so each call blocks until the tool exits. Any failure is logged and
 * rethrown as AutoUpdaterException naming the step.
 */
using System;
using System.Diagnostics;
using System.IO;
using valreza.AF.Common.Logging;

namespace valreza.UpdateMigrationAndBackupTool {
    public class ExternalToolRunner {
        private static readonly ILog _log = LogManager.GetLogger(typeof(ExternalToolRunner));

        public void ImportMasterData(AutoUpdateSettings settings) {
            try {
                var exePath = settings.InstallationPath + @"\Server\valreza.MasterDataSyncConsole.exe";
                // The connection string is wrapped in double quotes, so its spaces and semicolons
                // stay inside one argument.
                var arguments = $"/DB=\"{settings.ConnectionString}\" " +
                    $"/OnlyCreateReceiverData " +
                    $"/OnlyCreatePersonalAccountData " +
                    $"/OnlyCreateGoodsAddressData " +
                    $"/OnlyCreateSenderGroups " +
                    $"/OnlyCreateInvoiceAddressData " +
                    $"/OnlySynchronizeOrganizationvalreZaTexts";

                ExecuteAndWaitForExit(exePath, arguments);
            } catch(Exception ex) {
                _log.Error(ex);
                throw new AutoUpdaterException("Die Stammdaten konnten nicht aktualisiert werden", ex);
            }
        }

        public void MigrateCompanyOrganizationvalreZaFields(AutoUpdateSettings settings) {
            try {
                var exePath = settings.InstallationPath + @"\Server\valreza.FieldMigrator.exe";
                // MigrateExportedDocuments renders as True or False. A null Port or Workflow
                // becomes an empty quoted string.
                var arguments = $"/console /DB=\"{ settings.ConnectionString}\" /Port=\"{settings.Port}\" /WF=\"{settings.Workflow}\" /MigrateExportedDocuments={settings.MigrateExportedDocuments}";

                ExecuteAndWaitForExit(exePath, arguments);
            } catch(Exception ex) {
                _log.Error(ex);
                throw new AutoUpdaterException("Die Migration der Firmendaten ist fehlgeschlagen", ex);
            }
        }

        /// <summary>
        /// Waits with no timeout. A missing executable, a failed start or an exit code other than 0
        /// raises an exception.
        /// </summary>
        private static void ExecuteAndWaitForExit(string exePath, string arguments) {
            _log.Info("Start: '" + exePath + "' with Arguments: '" + arguments + "'");

            if(!File.Exists(exePath)) {
                var message = "Zu startende Anwendung " + exePath + " wurde nicht gefunden.";
                _log.Fatal(message);
                throw new FileNotFoundException(message, exePath);
            }

            // UseShellExecute false starts the executable directly rather than through the shell,
            // and CreateNoWindow keeps its console hidden.
            var startInfo = new ProcessStartInfo {
                FileName = exePath,
                Arguments = arguments,
                UseShellExecute = false,
                CreateNoWindow = true,
            };

            using (var process = new Process()) {
                process.StartInfo = startInfo;
                process.Start();

                _log.Info(string.Format("WaitForExit of ProcessId:'{0}' ({1})", process.Id, exePath));

                process.WaitForExit();
                // ExitCode is read only after WaitForExit returns; 0 is the only value treated as
                // success.
                if(process.ExitCode != 0) {
                    throw new InvalidOperationException("Die Anwendung " + exePath + " wurde mit dem Exitcode " + process.ExitCode + " beendet.");
                }
            }
        }
    }
}
