using System.Windows.Forms;
using Xunit;

namespace valreza.UpdateMigrationAndBackupTool.Tests {
    public class ReadInstallationTests {
        [Theory]
        [InlineData("4.10.0", true)]
        [InlineData("4.11.0", false)]
        public void ChoosingAnInstallation_ShowsItsData(string installedVersion, bool fieldMigrationShown) {
            var sample = new Sample();
            sample.Write("installation/Version.txt", installedVersion);
            var form = Ui.OpenAutoUpdater();

            Ui.Click(form, "btnChooseInstallationDirectory");
            Ui.ChooseFolder(sample.Installation);
            Ui.WaitUntil(form, () => Ui.Find<Button>(form, "btnStartAutoUpdate").Enabled);

            Ui.Call(form, () => {
                Assert.Equal(sample.Installation, Ui.Find<TextBox>(form, "tbInstallationDirectory").Text);
                Assert.Equal(installedVersion, Ui.Find<TextBox>(form, "tbInstalledVersion").Text);
                Assert.Equal("5.0.1", Ui.Find<TextBox>(form, "tbUpdateVersion").Text);
                Assert.Equal("Docs", Ui.Find<TextBox>(form, "tbDatabaseName").Text);
                Assert.Equal(sample.Storage, Ui.Find<TextBox>(form, "tbStoragePath").Text);
                Assert.True(Ui.Find<GroupBox>(form, "gbConfiguration").Enabled);
                Assert.Equal(fieldMigrationShown ? 20f : 0f, Ui.Find<TableLayoutPanel>(form, "tblProgress").RowStyles[4].Height);
                Assert.Equal(fieldMigrationShown, Ui.Find<CheckBox>(form, "chkMigrateExportedDocuments").Visible);
                form.Close();
                return true;
            });
        }
    }
}
