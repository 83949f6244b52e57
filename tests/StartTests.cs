/*
 * Starts the program through its real entry point, once without arguments and once with console,
 * and checks that the main window shows a four-part version in its title with configuration and
 * start disabled, that the program ends once that window closes, and that a log file was written.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace valreza.UpdateMigrationAndBackupTool.Tests {
    public class StartTests {
        [Theory]
        [InlineData(new object[] { new string[0] })]
        [InlineData(new object[] { new[] { "console" } })]
        public void Start_AsAdministrator_OpensTheMainWindowWithLogging(string[] args) {
            var logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateMigrationAndBackupTool.log");
            // Deleting the log first means its existence at the end shows this run wrote it.
            File.Delete(logFile);
            var main = new Thread(() => typeof(AutoUpdater).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            // Windows Forms needs a single-threaded apartment for its message loop and dialogs.
            main.SetApartmentState(ApartmentState.STA);
            main.Start();

            var form = Ui.WaitForForm(open => open is AutoUpdater && open.Text.EndsWith(")"));
            Ui.Call(form, () => {
                Assert.Matches(new Regex(@"^VALREZA CaptureThis! 5\.00 Migrations- und Backuptool \(\d+\.\d+\.\d+\.\d+\)$"), form.Text);
                Assert.False(Ui.Find<GroupBox>(form, "gbConfiguration").Enabled);
                Assert.False(Ui.Find<Button>(form, "btnStartAutoUpdate").Enabled);
                form.Close();
            });

            // A false result means the program was still running 30 seconds after its main window
            // closed.
            Assert.True(main.Join(TimeSpan.FromSeconds(30)));
            Assert.True(File.Exists(logFile));
        }
    }
}
