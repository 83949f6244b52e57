/*
 * Runs whole updates through the AutoUpdater form on a sample installation: a successful run, a
 * run whose migration step fails, and three configurations rejected before any step. Each case
 * reads the outcome from the eight step state labels, the message boxes and the installation's
 * files and database. OpenWithBackupFolders prepares every case the same way, sending both backups
 * to folders under the sample root.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace valreza.UpdateMigrationAndBackupTool.Tests {
    public class FormRunTests {
        /// <summary>
        /// The labels are in step order, from stopping the services to starting them again; the
        /// failing-step case matches its expected states by position.
        /// </summary>
        private static readonly string[] StateLabels = { "lblStopServicesState", "lblCreateStorageBackupState", "lblCreateDatabaseBackupState", "lblInstallUpdatePackageState", "lblMigrationState", "lblMasterDataSyncState", "lblMaintananceModeState", "lblStartServicesState" };

        private static AutoUpdater OpenWithBackupFolders(Sample sample) {
            Directory.CreateDirectory(Path.Combine(sample.Root, "dbbackup"));
            Directory.CreateDirectory(Path.Combine(sample.Root, "storagebackup"));
            var form = Ui.OpenAutoUpdater();
            Ui.Click(form, "btnChooseInstallationDirectory");
            Ui.ChooseFolder(sample.Installation);
            Ui.WaitUntil(form, () => Ui.Find<Button>(form, "btnStartAutoUpdate").Enabled);
            // A user-defined path sends the database backup to dbbackup as Docs.bak instead of the
            // server's default Backup folder.
            Ui.Call(form, () => Ui.Find<RadioButton>(form, "rdbDbUserDefinedBackupPath").Checked = true);
            Ui.Click(form, "btnChooseDatabaseBackupPath");
            Ui.ChooseFolder(Path.Combine(sample.Root, "dbbackup"));
            // The next click must not run inside the closing dialog's loop, before its path is set.
            Ui.WaitUntil(form, () => Ui.Find<TextBox>(form, "tbDatabaseBackupPath").Text != "");
            Ui.Click(form, "btnChooseStorageBackupPath");
            Ui.ChooseFolder(Path.Combine(sample.Root, "storagebackup"));
            Ui.WaitUntil(form, () => Ui.Find<TextBox>(form, "tbStorageBackupPath").Text != "");
            return form;
        }

        private static string[] States(Form form) => Ui.Call(form, () => StateLabels.Select(name => Ui.Find<Label>(form, name).Text).ToArray());

        [Fact]
        public void StartingTheUpdate_RunsEveryStepAndTurnsTheButtonIntoClose() {
            using var sample = new Sample();
            var form = OpenWithBackupFolders(sample);

            Ui.Click(form, "btnStartAutoUpdate");
            // The first box asks whether there is room for the backups; Yes lets the run go on,
            // and the second box reports its end.
            Assert.Equal("Genügend Speicherplatz im Zielsystem für die Backups vorhanden?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.StartsWith("Update & Migration abgeschlossen in ", Ui.AnswerMessageBox(DialogResult.OK));

            Assert.All(States(form), state => Assert.Equal("Abgeschlossen", state));
            using(var zip = ZipFile.Read(Path.Combine(sample.Root, "storagebackup", "Storage_Backup.zip"))) {
                Assert.Contains("2026/invoice-1.txt", zip.EntryFileNames);
            }
            // The backup is taken before migration, so it still holds the old version 4.10.0, read
            // here through the sqlite3 command-line tool.
            Assert.Equal("4.10.0", Sample.Run("sqlite3", $"\"{sample.Root}/dbbackup/Docs.bak\" \"SELECT Version FROM DatabaseVersion\"").Trim());
            Assert.Equal("5.0.1", sample.Read("installation/Version.txt"));
            Assert.Equal("5.0.1", sample.Sql("SELECT Version FROM DatabaseVersion"));
            Assert.Equal("0", sample.Sql("SELECT Active FROM MaintenanceEntry"));
            // Each tool call is logged by its arguments: the migrator gets the connection string,
            // port, workflow and MigrateExportedDocuments=False, and the master data sync gets its
            // list of Only flags.
            Assert.Equal(new[] {
                $"valreza.FieldMigrator /console /DB={sample.ConnectionString} /Port=8732 /WF=localhost /MigrateExportedDocuments=False",
                $"valreza.MasterDataSyncConsole /DB={sample.ConnectionString} /OnlyCreateReceiverData /OnlyCreatePersonalAccountData /OnlyCreateGoodsAddressData /OnlyCreateSenderGroups /OnlyCreateInvoiceAddressData /OnlySynchronizeOrganizationvalreZaTexts"
            }, File.ReadAllLines(Path.Combine(sample.Installation, "tools.log")));
            Assert.All(File.ReadAllLines(Path.Combine(sample.Installation, "services.txt")), line => Assert.EndsWith(";Running", line));
            // The downloaded package is cleared from Updates after the run.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(sample.Installation, "Updates")));

            Ui.WaitUntil(form, () => Ui.Find<Button>(form, "btnStartAutoUpdate").Enabled);
            // After a success the start button turns into Schließen, and clicking it closes the
            // form.
            Assert.Equal("Schließen", Ui.Call(form, () => Ui.Find<Button>(form, "btnStartAutoUpdate").Text));
            Ui.Click(form, "btnStartAutoUpdate");
            Assert.True(Ui.WaitGone(form));
        }

        [Theory]
        [InlineData(null, "valreza.FieldMigrator.exe wurde nicht gefunden.")]
        [InlineData("exit 2", "valreza.FieldMigrator.exe wurde mit dem Exitcode 2 beendet.")]
        public void AFailingStep_ShowsFehlerhaftWithItsMessageAndEndsTheRun(string? fieldMigratorScript, string expectedMessage) {
            using var sample = new Sample();
            var fieldMigrator = Path.Combine(sample.Installation, "Server", "valreza.FieldMigrator.exe");
            // Null deletes the migrator so that it is not found; otherwise it is replaced by a
            // shell script that runs the given command, here exiting with code 2.
            if(fieldMigratorScript == null) {
                File.Delete(fieldMigrator);
            } else {
                File.WriteAllText(fieldMigrator, "#!/bin/sh\n" + fieldMigratorScript + "\n");
            }
            var form = OpenWithBackupFolders(sample);

            Ui.Click(form, "btnStartAutoUpdate");
            Ui.AnswerMessageBox(DialogResult.Yes);
            var message = Ui.AnswerMessageBox(DialogResult.OK);

            Assert.Contains(expectedMessage, message);
            // The four steps before migration finish, migration fails and the rest never start.
            Assert.Equal(new[] { "Abgeschlossen", "Abgeschlossen", "Abgeschlossen", "Abgeschlossen", "Fehlerhaft", "Nicht gestartet", "Nicht gestartet", "Nicht gestartet" }, States(form));
            // The entry stays active because the maintenance mode step, which leaves it at 0 after
            // a success, never ran.
            Assert.Equal("1", sample.Sql("SELECT Active FROM MaintenanceEntry"));
            Ui.WaitUntil(form, () => Ui.Find<Button>(form, "btnStartAutoUpdate").Enabled);
            // Unlike a success, the button keeps its start text.
            Assert.Equal("Automatisches Update starten", Ui.Call(form, () => Ui.Find<Button>(form, "btnStartAutoUpdate").Text));
            Ui.Call(form, () => form.Close());
        }

        /// <summary>
        /// The three rejections: an emptied database path with the user-defined option on, an
        /// emptied storage path with storage backup on, or No to the disk space question.
        /// </summary>
        [Theory]
        [InlineData("tbDatabaseBackupPath", "Wenn die Datenbank in einem Benutzerdefinierten Verzeichnis gesichert werden soll, muss dies zwingend angegeben werden")]
        [InlineData("tbStorageBackupPath", "Wenn das Storage gesichert werden soll, muss zwingend ein Pfad für die Storage-Sicherung angegeben werden")]
        [InlineData(null, "Bitte prüfen Sie den Speicherbedarf für die Backups")]
        public void ARejectedConfiguration_StopsTheRunBeforeAnyStep(string? emptiedPath, string message) {
            using var sample = new Sample();
            var form = OpenWithBackupFolders(sample);
            if(emptiedPath != null) {
                Ui.Call(form, () => Ui.Find<TextBox>(form, emptiedPath).Text = "");
            }

            Ui.Click(form, "btnStartAutoUpdate");
            // Only the case with both paths set reaches the disk space question; an empty path is
            // rejected before it.
            if(emptiedPath == null) {
                Ui.AnswerMessageBox(DialogResult.No);
            }

            Assert.Equal(message, Ui.AnswerMessageBox(DialogResult.OK));
            Assert.All(States(form), state => Assert.Equal("Nicht gestartet", state));
            // services.txt is untouched, so every service is still running.
            Assert.All(File.ReadAllLines(Path.Combine(sample.Installation, "services.txt")), line => Assert.EndsWith(";Running", line));
            Ui.Call(form, () => form.Close());
        }
    }
}
