/*
 * Runs AutoUpdateRunner.RunAutoUpdate directly, without the form, on a sample installation and
 * checks each effect of a full run: the storage zip, exactly one database backup, installation and
 * database at 5.0.1, maintenance mode off, two tool calls logged and every service running again.
 */
using System.IO;
using valreza.Update.Downloader.Services;
using Xunit;

namespace valreza.UpdateMigrationAndBackupTool.Tests {
    public class AutoUpdateRunnerTests {
        [Fact]
        public void RunAutoUpdate_BacksUpInstallsMigratesAndRestartsTheServices() {
            using var sample = new Sample();
            var storageBackup = Directory.CreateDirectory(Path.Combine(sample.Root, "storagebackup")).FullName;
            // UpdateCheck's static members find the services file, the download folder and the
            // installed version through this root, so it is set before the package lookup and the
            // run.
            UpdateCheck.ValrezaRootDirectory = sample.Installation;
            var settings = new AutoUpdateSettings {
                InstallationPath = sample.Installation,
                ConnectionString = sample.ConnectionString,
                StoragePath = sample.Storage,
                StorageBackupPath = storageBackup,
                Port = "8732",
                Workflow = "localhost"
            };
            var package = new CaptureThisUpdater().GetLatestAvailableUpdatePackage(new CaptureThisUpdater().GetInstalledApplication(sample.Installation));

            new AutoUpdateRunner().RunAutoUpdate(settings, package);

            Assert.True(File.Exists(Path.Combine(storageBackup, "Storage_Backup.zip")));
            Assert.Single(Directory.GetFiles(Path.Combine(sample.Root, "sqlserver", "Backup"), "Docs_backup_*.bak"));
            Assert.Equal("5.0.1", sample.Read("installation/Version.txt"));
            Assert.Equal("5.0.1", sample.Sql("SELECT Version FROM DatabaseVersion"));
            Assert.Equal("0", sample.Sql("SELECT Active FROM MaintenanceEntry"));
            Assert.Equal(2, File.ReadAllLines(Path.Combine(sample.Installation, "tools.log")).Length);
            Assert.All(File.ReadAllLines(Path.Combine(sample.Installation, "services.txt")), line => Assert.EndsWith(";Running", line));
        }
    }
}
