/*
 * Runs SQL directly against the product database to switch off maintenance entries and to read a
 * storage path from the Workflows table. Each call opens its own connection through GetConnection
 * and disposes it with a using block. Failures are logged and rethrown as AutoUpdaterException
 * with the original as inner exception.
 */
using System;
using System.Data;
using System.Data.Common;
using valreza.AF.Common.Logging;
using valreza.Data;

namespace valreza.UpdateMigrationAndBackupTool {
    public class CaptureThisService {
        private static readonly ILog _log = LogManager.GetLogger(typeof(CaptureThisService));
        public void DeactivateMaintenanceMode(string connectionString) {
            try {
                using (var connection = GetConnection(connectionString))
                using (var command = Statics.GetCommand("UPDATE [MaintenanceEntry] SET [Active] = 0", connection)) {
                    // Every row is set inactive, so rowsAffected counts all maintenance entries,
                    // whether they were active or not. Zero therefore means the table holds no
                    // entry at all.
                    var rowsAffected = command.ExecuteNonQuery();
                    _log.Info(string.Format("{0} -> {1}", "UPDATE [MaintenanceEntry] SET [Active] = 0", rowsAffected));

                    // THROW if updatemode is not disabled.
                    if(rowsAffected <= 0) {
                        throw new OperationCanceledException("Es wurde kein Wartungsmodus gefunden. Update fehlgeschlagen!");
                    }
                }
            } catch(Exception ex) {
                _log.Error(ex);
                // The OperationCanceledException thrown above is caught here too, so callers only
                // see AutoUpdaterException.
                throw new AutoUpdaterException("Der Wartungsmodus konnte nicht beendet werden.", ex);
            }
        }

        public string GetStoragePath(string connectionString) {
            string storagePath = null;
            try {
                using (var connection = GetConnection(connectionString))
                using (var command = Statics.GetCommand("SELECT TOP 1 Storage FROM Workflows", connection))
                using (var reader = command.ExecuteReader()) {
                    // Only one row is read; if Workflows is empty, the method returns null without
                    // an error.
                    if(reader.Read()) {
                        storagePath = reader["Storage"].ToString();
                        _log.Info("SELECT TOP 1 Storage FROM Workflows -> " + storagePath);
                    }
                }
            } catch(Exception ex) {
                _log.Error(ex);
                throw new AutoUpdaterException("Der Storagepfad konnte nicht aus der Datenbank geladen werden. ConnectionString=\"" + connectionString + "\"", ex);
            }
            return storagePath;
        }

        private static IDbConnection GetConnection(string connectionString) {
            var dbConnectionFactory = new DBConnectionFactory();
            var iDbConnectionFactory = dbConnectionFactory.Setup(connectionString);
            var dbConnection = iDbConnectionFactory.Create();
            dbConnection.Open();
            // The opened connection is handed out as the wrapper's Connection, and the caller's
            // using block disposes it.
            return dbConnection.Connection;
        }
    }
}
