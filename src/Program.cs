/*
 * Entry point of the Windows Forms tool. It refuses to run without administrator rights, opens a
 * console when started with the console argument, sets up logging and runs the AutoUpdater form.
 * An unhandled exception is printed to an attached console, logged as fatal and rethrown. An
 * opened console is freed in every case.
 */
using System;
using valreza.AF.Common.Extensions;
using valreza.AF.Common.Logging;
using valreza.AF.Common.Tools;
using valreza.AF.Presentation.Forms;
using valreza.Installer.Helper;
using System.Windows.Forms;

namespace valreza.UpdateMigrationAndBackupTool {
    static class Program {
        /// <summary>
        /// The main entry
        /// </summary>
        [STAThread]
        static void Main(string[] args) {

            // Without admin rights, only a message box appears and Main returns without logging or
            // running anything.
            if(!IsUserAdministrator.Check()) {
                var message = "Bitte als Administrator ausführen, damit das Update erfolgreich ausgeführt werden kann.";
                var caption = "Fehlende Rechte";
                MessageBoxAdapter.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            } else {
                var isAttachedToConsole = false;
                try {
                    if(args != null) {
                        var console = args.ArgumentExists("console");
                        if(console) {
                            WinApi.CreateConsole(true);
                            isAttachedToConsole = true;

                            // Error output goes to the same writer as standard output, so
                            // exception text lands in the new console.
                            Console.SetError(Console.Out);
                            Console.SetOut(Console.Out);
                        }
                    }

                    LogHelper.InitLogger("UpdateMigrationAndBackupTool.log4net.config.xml");

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    var autoUpdater = new AutoUpdater();
                    Application.Run(autoUpdater);
                } catch(Exception ex) {
                    if(Environment.UserInteractive && isAttachedToConsole) {
                        Console.WriteLine(ex.ToString());
                        // Waits for a key so the error stays readable before the console is freed
                        // in finally.
                        Console.ReadKey(true);
                    }

                    var log = LogManager.GetLogger(typeof(Program));
                    log.Fatal(ex.Message, ex);
                    // Rethrows after logging, so the process still ends with the unhandled
                    // exception.
                    throw;
                } finally {
                    if(isAttachedToConsole)
                        WinApi.FreeConsole();
                }
            }
        }
    }
}
