/*
 * Drives the main window as a user would: a sample installation is chosen through the folder
 * dialog, then the form's fields and enabled state are read on the UI thread. The first test
 * varies the installed version and expects the field-migration progress row and the
 * exported-documents checkbox only for 4.10.0. The second breaks the sample in one of six ways
 * before choosing, expects a message box with matching text, and expects the start button to stay
 * off while the folder can be chosen again.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace valreza.UpdateMigrationAndBackupTool.Tests {
    public class ReadInstallationTests {
        [Theory]
        [InlineData("4.10.0", true)]
        [InlineData("4.11.0", false)]
        public void ChoosingAnInstallation_ShowsItsData(string installedVersion, bool fieldMigrationShown) {
            using var sample = new Sample();
            // Overwrites the version the sample was made with, so one sample serves both cases.
            sample.Write("installation/Version.txt", installedVersion);
            var form = Ui.OpenAutoUpdater();

            Ui.Click(form, "btnChooseInstallationDirectory");
            Ui.ChooseFolder(sample.Installation);
            // Waiting on the start button gives the reading of the installation time to finish
            // before any field is checked.
            Ui.WaitUntil(form, () => Ui.Find<Button>(form, "btnStartAutoUpdate").Enabled);

            Ui.Call(form, () => {
                Assert.Equal(sample.Installation, Ui.Find<TextBox>(form, "tbInstallationDirectory").Text);
                Assert.Equal(installedVersion, Ui.Find<TextBox>(form, "tbInstalledVersion").Text);
                Assert.Equal("5.0.1", Ui.Find<TextBox>(form, "tbUpdateVersion").Text);
                Assert.Equal("Docs", Ui.Find<TextBox>(form, "tbDatabaseName").Text);
                Assert.Equal(sample.Storage, Ui.Find<TextBox>(form, "tbStoragePath").Text);
                Assert.True(Ui.Find<GroupBox>(form, "gbConfiguration").Enabled);
                // A height of 0 collapses row 4 of the progress table, so the field-migration step
                // is hidden for 4.11.0 and shown at 20 for 4.10.0.
                Assert.Equal(fieldMigrationShown ? 20f : 0f, Ui.Find<TableLayoutPanel>(form, "tblProgress").RowStyles[4].Height);
                Assert.Equal(fieldMigrationShown, Ui.Find<CheckBox>(form, "chkMigrateExportedDocuments").Visible);
                form.Close();
            });
        }
    
        [Theory]
        [InlineData("no installation", "wurde keine Instanz des VALREZA Assistenten gefunden")]
        [InlineData("two installations", "wurden mehrere Instanzen des VALREZA Assistenten gefunden")]
        [InlineData("no package", "Es wurden ONLINE keine Update Pakete gefunden")]
        [InlineData("no newer package", "Es gibt keine neuere Version, als die bereits installierte Version: \"4.10.0\"")]
        [InlineData("no connection string", "Die Datenbankkonfiguration konnte nicht ermittelt werden!")]
        [InlineData("no storage path", "no such table: Workflows")]
        public void ChoosingAnInstallation_ShowsTheErrorAndKeepsOnlyTheUpdateDisabled(string fault, string message) {
            using var sample = new Sample();
            var folder = sample.Installation;
            switch(fault) {
                case "no installation": folder = Directory.CreateDirectory(Path.Combine(sample.Root, "empty")).FullName; break;
                // The root then holds the installation twice, the original and the copy under
                // second, so searching the chosen root finds two.
                case "two installations": folder = sample.Root; Sample.Run("cp", $"-r \"{sample.Installation}\" \"{sample.Root}/second\""); break;
                case "no package": File.Delete(Path.Combine(sample.Updates, "5.0.1.zip")); break;
                // Renaming the only package to the installed version leaves nothing newer than
                // 4.10.0.
                case "no newer package": File.Move(Path.Combine(sample.Updates, "5.0.1.zip"), Path.Combine(sample.Updates, "4.10.0.zip")); break;
                case "no connection string": File.Delete(Path.Combine(sample.Installation, "LearningTool.exe.config")); break;
                // Dropping the table makes reading the storage path fail with the database's own
                // error text, which the test expects inside the message box.
                case "no storage path": sample.Sql("DROP TABLE Workflows"); break;
            }
            var form = Ui.OpenAutoUpdater();

            Ui.Click(form, "btnChooseInstallationDirectory");
            Ui.ChooseFolder(folder);

            Assert.Contains(message, Ui.AnswerMessageBoxes()[0]);
            // Another folder can be chosen, and the check's progress is gone.
            Ui.WaitUntil(form, () => Ui.Find<Button>(form, "btnChooseInstallationDirectory").Enabled && !Ui.Find<ProgressBar>(form, "progressBar").Visible);
            Ui.Call(form, () => {
                Assert.False(Ui.Find<Button>(form, "btnStartAutoUpdate").Enabled);
                Assert.Equal("", Ui.Find<TextBox>(form, "tbInstalledVersion").Text);
                form.Close();
            });
        }
    }
}
