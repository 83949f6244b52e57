/*
 * Calls the tool's services directly, without the window, each against a fresh sample: database
 * and storage backups, maintenance mode, the storage path lookup, choosing the newest update
 * package, installing a package and starting the supervisor. Most tests break the sample first,
 * then expect either an AutoUpdaterException whose inner exception tells what failed, or no effect
 * at all.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using valreza.Update.Downloader.Services;
using Xunit;

namespace valreza.UpdateMigrationAndBackupTool.Tests {
    public class StepTests : IDisposable {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own sample, removed
        /// again in Dispose.
        /// </summary>
        private readonly Sample _sample = new Sample();

        /// <summary>
        /// The property is static, so it stays on this sample's installation until the next test's
        /// constructor replaces it.
        /// </summary>
        public StepTests() => UpdateCheck.ValrezaRootDirectory = _sample.Installation;

        public void Dispose() => _sample.Dispose();

        /// <summary>
        /// Passing no backup path turns on the default backup path, which the database-not-found
        /// case relies on.
        /// </summary>
        private AutoUpdateSettings Settings(string connectionString = null, string databaseBackupPath = null) => new AutoUpdateSettings {
            InstallationPath = _sample.Installation,
            ConnectionString = connectionString ?? _sample.ConnectionString,
            DatabaseUseDefaultBackupPath = databaseBackupPath == null,
            DatabaseBackupPath = databaseBackupPath,
            StoragePath = _sample.Storage
        };

        [Fact]
        public void DatabaseBackup_ToAFolderWithASqlLogin_GetsTheGeneratedName() {
            var folder = Directory.CreateDirectory(Path.Combine(_sample.Root, "dbbackup")).FullName;
            // The connection string carries the password Base64-encoded, so the backup has to work
            // with a SQL login given that way.
            var password = Convert.ToBase64String(Encoding.UTF8.GetBytes("geheim"));
            var connectionString = $"Data Source={_sample.Root}/sqlserver;Initial Catalog=Docs;User ID=backup;Password={password}";

            new DatabaseBackupService().CreateDatabaseBackup(Settings(connectionString, folder));

            // Single also checks that exactly one file was written; its name is the database name,
            // _backup_ and 14 digits.
            Assert.Matches(@"^Docs_backup_\d{14}\.bak$", Path.GetFileName(Directory.GetFiles(folder).Single()));
        }

        [Theory]
        [InlineData("Docs", "missing", "The directory '")]
        [InlineData("Archiv", null, "Database 'Archiv' not found on server")]
        public void DatabaseBackup_WithoutFolderOrDatabase_Fails(string database, string? folder, string message) {
            var connectionString = $"Data Source={_sample.Root}/sqlserver;Initial Catalog={database};Integrated Security=True";
            var backupPath = folder == null ? null : Path.Combine(_sample.Root, folder);

            var exception = Assert.Throws<AutoUpdaterException>(() => new DatabaseBackupService().CreateDatabaseBackup(Settings(connectionString, backupPath)));

            Assert.StartsWith(message, exception.InnerException.Message);
        }

        [Fact]
        public void StorageBackup_OfAMissingStorage_IsSkipped() {
            var settings = Settings();
            // Only the source is missing while the target folder exists, so an absent zip shows
            // the backup was skipped.
            settings.StoragePath = Path.Combine(_sample.Root, "missing");
            settings.StorageBackupPath = _sample.Root;

            new StorageBackupService().CreateStorageBackup(settings);

            Assert.False(File.Exists(Path.Combine(_sample.Root, "Storage_Backup.zip")));
        }

        [Fact]
        public void MaintenanceMode_WhenNoneIsFound_Fails() {
            // With no rows left, the test expects deactivation to fail with an
            // OperationCanceledException wrapped in AutoUpdaterException.
            _sample.Sql("DELETE FROM MaintenanceEntry");

            var exception = Assert.Throws<AutoUpdaterException>(() => new CaptureThisService().DeactivateMaintenanceMode(_sample.ConnectionString));

            Assert.IsType<OperationCanceledException>(exception.InnerException);
        }

        [Fact]
        public void StoragePath_OfADatabaseWithoutWorkflows_IsNull() {
            // Emptying the table yields null, whereas dropping it makes choosing the installation
            // show an error.
            _sample.Sql("DELETE FROM Workflows");

            Assert.Null(new CaptureThisService().GetStoragePath(_sample.ConnectionString));
        }

        [Fact]
        public void LatestPackage_IsTheHighestAboveTheInstalledVersion() {
            // Copies of the one package under other versions: 4.9.0 and 4.10.0 are not above the
            // installed 4.10.0, 4.12.0 is, and 5.0.1 must still rank highest.
            foreach(var version in new[] { "4.9.0", "4.10.0", "4.12.0" }) {
                File.Copy(Path.Combine(_sample.Updates, "5.0.1.zip"), Path.Combine(_sample.Updates, version + ".zip"));
            }
            var updater = new CaptureThisUpdater();

            Assert.Equal("5.0.1", updater.GetLatestAvailableUpdatePackage(updater.GetInstalledApplication(_sample.Installation)).VersionString);
        }

        [Fact]
        public void InstallingAPackageOfAnotherVersion_FailsBeforeTheDatabaseUpdaterAndKeepsTheDownload() {
            var package = UpdateCheck.LoadAvailablePackages().Packages.Single();
            package.Version = new Version(5, 0, 2);

            Assert.Throws<AutoUpdaterException>(() => new CaptureThisUpdater().DownloadAndInstallUpdatePackage(package, Settings()));

            Assert.Equal("4.10.0", _sample.Sql("SELECT Version FROM DatabaseVersion"));
            Assert.True(File.Exists(Path.Combine(_sample.Installation, "Updates", "5.0.1.zip")));
        }

        [Fact]
        public void Supervisor_IsTheOnlyServiceStartedForTheFieldMigration() {
            var serviceManager = new ServiceManager();
            // Stopping everything first means the services file shows only what StartSupervisor
            // changed.
            serviceManager.StopOrKillCaptureThis();

            serviceManager.StartSupervisor();

            // Each line of services.txt holds name, display name and state, separated by
            // semicolons.
            Assert.Equal(new[] { "valreza.Supervisor;VALREZA Supervisor;Running", "valreza.CaptureService;VALREZA Capture Service;Stopped" },
                File.ReadAllLines(Path.Combine(_sample.Installation, "services.txt")));
        }
    }
}
