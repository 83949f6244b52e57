/*
 * Makes a full SQL Server backup with SMO of the database named in the connection string, but only
 * when DoDatabaseBackup is set. Server, database and credentials come from the connection string.
 * The target is either a bare timestamped file name, which the server places in its default backup
 * location, or a path from settings. Every failure, including a missing database or directory, is
 * rethrown as AutoUpdaterException.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using valreza.AF.Common.Logging;
using valreza.AF.Common.Security;
using valreza.AF.Common.Tools;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace valreza.UpdateMigrationAndBackupTool {
    public class DatabaseBackupService {
        private static readonly ILog _log = LogManager.GetLogger(typeof(DatabaseBackupService));
        public void CreateDatabaseBackup(AutoUpdateSettings settings) {
            try {
                if(!settings.DoDatabaseBackup) {
                    return;
                }
                var builder = new SqlConnectionStringBuilder(settings.ConnectionString);
                var serverName = builder.DataSource;
                var databaseName = builder.InitialCatalog;
                ServerConnection connection;

                if(builder.IntegratedSecurity) {
                    // Windows authentication: SMO connects as the account that runs this tool.
                    connection = new ServerConnection(serverName);
                } else {
                    var username = builder.UserID;
                    var password = builder.Password;
                    // The password from the connection string is passed through
                    // SqlPasswordEncrypter.GetPassword before SMO uses it.
                    var decryptedPassword = SqlPasswordEncrypter.GetPassword(password);
                    connection = new ServerConnection(serverName, username, decryptedPassword);
                }
                var server = new Server(connection);

                var database = server.Databases[databaseName];

                if(database == null) {
                    throw new Exception("Database '" + databaseName + "' not found on server '" + serverName + "'.");
                }

                // The database name plus local time to the second, for example Prod_backup_
                // followed by 14 digits and .bak.
                var backupFilename = string.Format("{0}_backup_{1:yyyyMMddHHmmss}.bak", databaseName, DateTime.Now);
                var backupDiskPath = backupFilename;
                if(!settings.DatabaseUseDefaultBackupPath) {
                    backupDiskPath = settings.DatabaseBackupPath;
                    // A path without an extension is treated as a directory. That directory must
                    // exist and gets the timestamped name appended. A path with an extension is
                    // used as the file itself, and only its parent directory is checked.
                    if(!Path.HasExtension(backupDiskPath)) {
                        // These checks run on this machine, while SQL Server writes the file. They
                        // only agree when the path means the same location to both.
                        if(!Directory.Exists(backupDiskPath)) {
                            throw new DirectoryNotFoundException("The directory '" + backupDiskPath + "' does not exist.");
                        }
                        backupDiskPath = Path.Combine(backupDiskPath, backupFilename);
                    } else {
                        var backupDirectory = Path.GetDirectoryName(backupDiskPath);
                        if(!Directory.Exists(backupDirectory)) {
                            throw new DirectoryNotFoundException("The directory '" + backupDirectory + "' does not exist.");
                        }
                    }

                    _log.Info("Create SQL-Backup to Backup-Path: " + backupDiskPath);
                } else {
                    _log.Info("Create SQL-Backup to default Backup-Path");
                }

                // Initialize = true overwrites backup sets already in the target file instead of
                // appending, so a fixed file path keeps only the latest backup.
                var backup = new Backup {
                    Action = BackupActionType.Database,
                    Database = databaseName,
                    Initialize = true
                };
                backup.Devices.AddDevice(backupDiskPath, DeviceType.File);

                var sw = new Stopwatch();
                sw.Start();
                // Runs synchronously; the stopwatch measures the whole server-side backup.
                backup.SqlBackup(server);
                sw.Stop();
                _log.Info("Datenbank '" + databaseName + "' erfolgreich gesichert nach '" + backupDiskPath + "' in " + HumanReadableTimeDuration.ConvertToHumanReadableTimeDuration(sw.Elapsed) + ".");
            } catch(Exception ex) {
                throw new AutoUpdaterException("Die Datenbank mit dem ConnectionString \"" + settings.ConnectionString + "\" konnte nicht gesichert werden", ex);
            }
        }
    }
}
