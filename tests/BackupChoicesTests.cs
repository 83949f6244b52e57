/*
 * Drives the AutoUpdater form through the Ui helpers to check that the backup checkboxes and the
 * database path radio buttons show and hide their rows and text boxes, and how a chosen or a
 * cancelled folder fills the path boxes.
 */
using System.Windows.Forms;
using Xunit;

namespace valreza.UpdateMigrationAndBackupTool.Tests {
    public class BackupChoicesTests {
        [Fact]
        public void BackupChoices_ShowAndHideTheirRowsAndPaths() {
            using var sample = new Sample();
            var form = Ui.OpenAutoUpdater();
            Ui.Click(form, "btnChooseInstallationDirectory");
            Ui.ChooseFolder(sample.Installation);
            // The enabled start button is the sign that the form has loaded the chosen
            // installation.
            Ui.WaitUntil(form, () => Ui.Find<Button>(form, "btnStartAutoUpdate").Enabled);
            // The row styles are fetched once; the later asserts read heights from this same
            // collection after the form changes them.
            var rows = Ui.Call(form, () => Ui.Find<TableLayoutPanel>(form, "tblProgress").RowStyles);

            Ui.Call(form, () => Ui.Find<RadioButton>(form, "rdbDbUserDefinedBackupPath").Checked = true);
            Ui.Click(form, "btnChooseDatabaseBackupPath");
            Ui.ChooseFolder(sample.Root);
            Ui.WaitUntil(form, () => Ui.Find<TextBox>(form, "tbDatabaseBackupPath").Text != "");
            Ui.Click(form, "btnChooseStorageBackupPath");
            Ui.ChooseFolder(sample.Root);
            Ui.WaitUntil(form, () => Ui.Find<TextBox>(form, "tbStorageBackupPath").Text != "");
            Ui.Call(form, () => {
                Assert.True(Ui.Find<TextBox>(form, "tbDatabaseBackupPath").Visible);
                // The database box gets the folder plus a backslash-joined file name, even on this
                // platform, while the storage box holds the bare folder.
                Assert.Equal(sample.Root + "\\Docs.bak", Ui.Find<TextBox>(form, "tbDatabaseBackupPath").Text);
                Assert.Equal(sample.Root, Ui.Find<TextBox>(form, "tbStorageBackupPath").Text);
                Assert.Equal(20f, rows[1].Height);
                Assert.Equal(20f, rows[2].Height);

                Ui.Find<RadioButton>(form, "rdbDbDefaultBackupPath").Checked = true;
                Assert.False(Ui.Find<TextBox>(form, "tbDatabaseBackupPath").Visible);
                Ui.Find<CheckBox>(form, "chkDatabaseBackup").Checked = false;
                Ui.Find<CheckBox>(form, "chkStorageBackup").Checked = false;
                Assert.False(Ui.Find<TableLayoutPanel>(form, "tlpDatabaseBackup").Visible);
                Assert.False(Ui.Find<TextBox>(form, "tbStorageBackupPath").Visible);
                // Clearing both backup checkboxes collapses rows 1 and 2 from 20 to 0.
                Assert.Equal(0f, rows[1].Height);
                Assert.Equal(0f, rows[2].Height);
                // Storage backup is checked again so that its folder button can be used for the
                // cancel case below.
                Ui.Find<CheckBox>(form, "chkStorageBackup").Checked = true;
            });

            // Cancelling the storage folder dialog clears the chosen folder.
            Ui.Click(form, "btnChooseStorageBackupPath");
            Ui.ChooseFolder(null);
            Ui.WaitUntil(form, () => Ui.Find<TextBox>(form, "tbStorageBackupPath").Text == "");
            Ui.Call(form, () => {
                form.Close();
            });
        }
    }
}
