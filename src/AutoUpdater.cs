/*
 * Lets the user pick an installation folder, shows what was found there, then runs a backup,
 * update and migration sequence with a live status table. Choosing a folder runs
 * SetInstallationPath on a worker thread. It loads the installed application, the latest update
 * package and the database and storage details into fields, then fills the form through Invoke.
 * The start button checks the choices with CheckConfiguration, packs them into AutoUpdateSettings
 * and runs RunAutoUpdate on a worker thread. Each step there reports its state to its own progress
 * row, and the first AutoUpdaterException stops the sequence. After a successful run the start
 * button is rewired to close the form.
 */
namespace valreza.UpdateMigrationAndBackupTool
{
    using valreza.AF.Common.Logging;
    using valreza.AF.Common.Tools;
    using valreza.AF.Presentation.Forms;
    using valreza.Update.Downloader.Services;
    using System;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class AutoUpdater : FormBase
    {
        /// <summary>
        /// Assigned in SetInstallationPath and read there for the connection string; the start
        /// handler builds its own UpdateCheck instead of reusing this one.
        /// </summary>
        private UpdateCheck _updateCheck;
        /// <summary>
        /// Set on the worker thread by SetInstallationPath; ShouldDoFieldMigration reads its
        /// Version. ResetConfiguration does not clear it, so after a failed folder check it holds
        /// null or the value from an earlier check.
        /// </summary>
        private InstalledApplication _installedApplication;
        /// <summary>
        /// The package found at folder-selection time; RunAutoUpdate installs exactly this one,
        /// without looking up a newer package at start.
        /// </summary>
        private AvailablePackage _updatePackage;
        /// <summary>
        /// The designer also uses this text as the initial value of every state label in the
        /// progress table.
        /// </summary>
        private const string NotStartetYetText = "Nicht gestartet";
        /// <summary>
        /// UpdateProgress compares incoming states against this text to decide whether a row's
        /// marquee bar is shown, so it must stay distinct from the other three state texts.
        /// </summary>
        private const string IsRunningStateText = "Wird ausgeführt";
        private const string CompletedStateText = "Abgeschlossen";
        private const string FailedStateText = "Fehlerhaft";

        /// <summary>
        /// Builds the controls, appends the assembly file version to the title in the form "
        /// (version)", and brings the configuration area to its empty, disabled starting state.
        /// </summary>
        public AutoUpdater()
        {
            this.InitializeComponent();
            var version = VersionHelper.GetAssemblyFileVersion(typeof(AutoUpdater));
            this.Text = this.Text + string.Format(" ({0})", version);
            // Must run after InitializeComponent because it writes to the designer's controls. Its
            // explicit call to chkDatabaseBackup_CheckedChanged also syncs the backup sub-controls
            // and progress rows with the checkbox defaults.
            this.ResetConfiguration();
        }

        /// <summary>
        /// Used only for the folder check; RunAutoUpdate creates a separate instance for the actual
        /// update.
        /// </summary>
        private readonly CaptureThisUpdater _captureThisUpdater = new CaptureThisUpdater();

        /// <summary>
        /// An async void event handler, so every exception must be caught here or it would escape
        /// to the message loop. Controls are disabled while the worker inspects the folder. They
        /// are re-enabled on both the success and the error path.
        /// </summary>
        private async void btnChooseDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                using var folderBrowserDialog = new FolderBrowserDialog()
                {
                    Description = "Installationspfad von VALREZA CaptureThis! auswählen",
                    ShowNewFolderButton = true
                };
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    var installationPath = folderBrowserDialog.SelectedPath;
                    this.SetGlobalProgress("CaptureThis! wird geprüft...");
                    this.SetControlsEnabled(false);
                    // SetInstallationPath catches its own exceptions and shows them through
                    // Invoke, so failures there do not come back through this await; the UI thread
                    // stays free to process those Invoke calls.
                    await Task.Run(() => this.SetInstallationPath(installationPath));
                    // If the folder check failed before _installedApplication was assigned, this
                    // throws AutoUpdaterException and control moves to the catch below.
                    var shouldDoFieldMigration = this.ShouldDoFieldMigration();
                    const int MigrateProgressRowIndex = 4;
                    // Row 4 of tblProgress is the field-migration row; a height of 0 collapses it
                    // when the installed version is already 4.11 or newer.
                    this.SetProgressRowVisibility(MigrateProgressRowIndex, shouldDoFieldMigration);
                    chkMigrateExportedDocuments.Visible = shouldDoFieldMigration;
                    this.SetControlsEnabled(true);
                    this.SetGlobalProgress(null);
                }
            }
            catch (Exception ex)
            {
                // Re-enabling controls and clearing the footer progress here keeps the form usable
                // after an error in the dialog or the migration check.
                this.HandleException(ex);
                this.SetControlsEnabled(true);
                this.SetGlobalProgress(null);
            }
        }

        /// <summary>
        /// Builds the full backup file name from the chosen folder and the database name shown in
        /// the form. Example: folder D:\Backup with database Sales gives D:\Backup\Sales.bak.
        /// Cancelling the dialog leaves the previous path untouched.
        /// </summary>
        private void btnChooseDatabaseBackupPath_Click(object sender, EventArgs e)
        {
            var databaseBackupDirectory = GetFromFolderBrowserDialog("Ordner auswählen, in dem das Datenbank Backup abgelegt werden soll.");
            if (string.IsNullOrEmpty(databaseBackupDirectory))
            {
                return;
            }

            this.tbDatabaseBackupPath.Text = databaseBackupDirectory + "\\" + this.tbDatabaseName.Text + ".bak";
        }

        /// <summary>
        /// Unlike the database variant, cancelling here writes the empty string from
        /// GetFromFolderBrowserDialog, clearing any earlier path; CheckConfiguration then rejects
        /// an empty path while storage backup is checked.
        /// </summary>
        private void btnChooseStorageBackupPath_Click(object sender, EventArgs e) =>
            this.tbStorageBackupPath.Text = GetFromFolderBrowserDialog("Ordner auswählen, in dem das Storage Backup abgelegt werden soll.");

        /// <summary>
        /// Returns the selected folder only when the dialog ends with OK; any other result yields
        /// string.Empty, never null.
        /// </summary>
        private static string GetFromFolderBrowserDialog(string message)
        {
            using var folderBrowserDialog = new FolderBrowserDialog()
            {
                Description = message,
                ShowNewFolderButton = true
            };
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                return folderBrowserDialog.SelectedPath;
            }

            return string.Empty;
        }

        /// <summary>
        /// A non-null message shows the footer marquee and label and logs the text. Null hides
        /// both, switches the bar back to Blocks and clears the label. It touches controls
        /// directly, so callers must be on the UI thread.
        /// </summary>
        private void SetGlobalProgress(string? message)
        {
            if (message != null)
            {
                this.progressBar.Style = ProgressBarStyle.Marquee;
                this.progressBar.Visible = true;
                this.lblProgress.Visible = true;
                this.lblProgress.Text = message;
                _log.Info(message);
            }
            else
            {
                this.progressBar.Style = ProgressBarStyle.Blocks;
                this.progressBar.Visible = false;
                this.lblProgress.Visible = false;
                this.lblProgress.Text = string.Empty;
                _log.Info("Reset GlobalProgress");
            }
        }

        /// <summary>
        /// Runs on a worker thread; all control access goes through Invoke. A blank path returns
        /// without changing anything. The static ValrezaRootDirectory is set after the installed
        /// application is read and before the package lookup and the UpdateCheck construction that
        /// follow.
        /// </summary>
        private void SetInstallationPath(string installationPath)
        {
            if (string.IsNullOrWhiteSpace(installationPath))
            {
                return;
            }

            try
            {
                this._installedApplication = this._captureThisUpdater.GetInstalledApplication(installationPath);
                UpdateCheck.ValrezaRootDirectory = installationPath;
                this._updatePackage = this._captureThisUpdater.GetLatestAvailableUpdatePackage(this._installedApplication);
                this._updateCheck = new UpdateCheck(installationPath);
                var connectionString = this._updateCheck.GetConnectionString();
                // Without a connection string neither the database name nor the storage path can
                // be read, so the check stops here with a message naming the folder.
                if (string.IsNullOrWhiteSpace(connectionString))
                {
                    throw new AutoUpdaterException("Die Datenbankkonfiguration konnte nicht ermittelt werden! Prüfe den ConnectionString in der LearningTool.exe.config unter \"" + installationPath + "\"");
                }
                // A separate builder is used for logging so the Password key can be dropped from
                // the logged text. The second builder parses the unmodified string for
                // InitialCatalog.
                var loggedConnectionStringBuilder = new SqlConnectionStringBuilder(connectionString);
                loggedConnectionStringBuilder.Remove("Password");
                _log.Info("Use ConnectionString: " + loggedConnectionStringBuilder.ConnectionString);
                var builder = new SqlConnectionStringBuilder(connectionString);
                var databaseName = builder.InitialCatalog;

                var captureThisService = new CaptureThisService();
                var storagePath = captureThisService.GetStoragePath(connectionString);
                // Invoke runs the block on the UI thread and blocks this worker until it finishes.
                // The form therefore shows the values only after all lookups above have succeeded.
                this.Invoke(new Action(() =>
                {
                    this.tbInstallationDirectory.Text = installationPath;
                    this.tbInstalledVersion.Text = this._installedApplication.VersionString;
                    this.tbUpdateVersion.Text = this._updatePackage.VersionString;
                    this.tbDatabaseName.Text = databaseName;
                    this.tbStoragePath.Text = storagePath;
                    this.gbConfiguration.Enabled = true;
                    this.btnStartAutoUpdate.Enabled = true;
                    this.tblProgress.Visible = true;
                }));
            }
            catch (AutoUpdaterException uex)
            {
                // The error paths also marshal to the UI thread, because the message box and
                // ResetConfiguration both touch controls.
                this.Invoke(new Action(() =>
                {
                    _log.Error(uex.Message, uex);
                    HandleAutoUpdaterException(uex);
                    this.ResetConfiguration();
                }));
            }
            catch (Exception ex)
            {
                this.Invoke(new Action(() =>
                {
                    _log.Error(ex.Message, ex);
                    MessageBoxAdapter.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    this.ResetConfiguration();
                }));
            }
        }

        /// <summary>
        /// Static so it can serve both the worker-thread path (via Invoke) and the UI-thread path.
        /// It shows the inner exception's full ToString when one exists, otherwise only the
        /// message.
        /// </summary>
        private static void HandleAutoUpdaterException(AutoUpdaterException exception)
        {
            _log.Error(exception); // write again, because detailed exceptions maybe not written to message-log
            var text = exception.InnerException?.ToString() ?? exception.Message;
            var caption = "Es ist ein Fehler aufgetreten";
            MessageBoxAdapter.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        /// <summary>
        /// Clears all discovered values and disables the start button and progress table. Setting
        /// both backup checkboxes to true raises their CheckedChanged handlers only if the value
        /// actually changes. The explicit database-handler call below covers the case where it was
        /// already checked.
        /// </summary>
        private void ResetConfiguration()
        {
            this.tbInstallationDirectory.Text = string.Empty;
            this.tbInstalledVersion.Text = string.Empty;
            this.tbUpdateVersion.Text = string.Empty;
            this.tbDatabaseName.Text = string.Empty;
            this.tbStoragePath.Text = string.Empty;
            this.gbConfiguration.Enabled = false;
            this.chkDatabaseBackup.Checked = true;
            this.tbDatabaseBackupPath.Text = string.Empty;
            this.chkStorageBackup.Checked = true;
            this.tbStorageBackupPath.Text = string.Empty;
            this.tblProgress.Visible = false;
            this.btnStartAutoUpdate.Enabled = false;
            this.chkDatabaseBackup_CheckedChanged(this, null);
        }

        /// <summary>
        /// Validates the choices, takes a snapshot of all control values into AutoUpdateSettings,
        /// and runs the update off the UI thread. The finally block re-enables the controls and
        /// clears the footer after every outcome. This also clears the completion text once its
        /// message box is closed.
        /// </summary>
        private async void btnStartAutoUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Each rerun starts with all eight rows back at the not-started text and color, so
                // states from a failed earlier attempt do not linger.
                this.ResetStateLabels();
                this.SetControlsEnabled(false);
                this.SetGlobalProgress("Automatisches Update wird vorbereitet");
                // CheckConfiguration either returns true or throws AutoUpdaterException, so a
                // failed check ends in the first catch below.
                if (this.CheckConfiguration())
                {
                    var installationPath = this.tbInstallationDirectory.Text;
                    // The connection string is read again from the installation folder at start
                    // time rather than taken from the folder check.
                    var updateCheck = new UpdateCheck(installationPath);
                    var settings = new AutoUpdateSettings()
                    {
                        InstallationPath = installationPath,
                        ConnectionString = updateCheck.GetConnectionString(),
                        Workflow = this.tbWorkflow.Text,
                        Port = this.tbPort.Text,
                        DatabaseBackupPath = this.tbDatabaseBackupPath.Text,
                        DoDatabaseBackup = this.chkDatabaseBackup.Checked,
                        DatabaseUseDefaultBackupPath = this.rdbDbDefaultBackupPath.Checked,
                        StoragePath = this.tbStoragePath.Text,
                        StorageBackupPath = this.tbStorageBackupPath.Text,
                        DoStorageBackup = this.chkStorageBackup.Checked,
                        DoFieldMigration = this.ShouldDoFieldMigration(),
                        MigrateExportedDocuments = this.chkMigrateExportedDocuments.Checked,
                    };
                    this.SetGlobalProgress("Automatisches Update läuft");
                    var sw = new Stopwatch();
                    sw.Start();
                    // Only an AutoUpdaterException marks a row as failed. Any exception from a
                    // step ends the run there and surfaces through this await into the catch
                    // blocks below.
                    await Task.Run(() => RunAutoUpdate(settings));
                    this.SetGlobalProgress(null);
                    this.btnStartAutoUpdate.Text = "Schließen";
                    // Unsubscribing before the close handler is added means the relabelled button
                    // only closes the form and can never start a second run.
                    this.btnStartAutoUpdate.Click -= this.btnStartAutoUpdate_Click;
                    sw.Stop();
                    // The stopwatch starts after the settings are built, so the reported duration
                    // covers the update run and not the validation prompts.
                    var message = "Update & Migration abgeschlossen in " + HumanReadableTimeDuration.ConvertToHumanReadableTimeDuration(sw.Elapsed);
                    _log.Info(message);
                    this.SetGlobalProgress(message);
                    MessageBoxAdapter.Show(message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    this.btnStartAutoUpdate.Click += this.CloseApplication_Click;
                }
            }
            catch (AutoUpdaterException uex)
            {
                HandleAutoUpdaterException(uex);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                MessageBoxAdapter.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
            finally
            {
                this.SetControlsEnabled(true);
                this.SetGlobalProgress(null);
            }
        }

        private void CloseApplication_Click(object sender, EventArgs e) =>
            this.Close();

        /// <summary>
        /// Decides whether field migration runs; a missing version is an error rather than a
        /// default. Version comparison is numeric per component: 4.9 and 4.10.5 are below 4.11
        /// (true). 4.11 and 4.11.0 are not, because a defined build number ranks above an omitted
        /// one.
        /// </summary>
        private bool ShouldDoFieldMigration()
        {
            if (this._installedApplication?.Version == null)
            {
                throw new AutoUpdaterException("Die Version des installierten Systems konnte nicht ermittelt werden!");
            }
            return this._installedApplication.Version < Version.Parse("4.11");
        }

        /// <summary>
        /// The progress group is left enabled so the status table stays readable while work runs;
        /// the start button is covered through pnlFooter.
        /// </summary>
        private void SetControlsEnabled(bool enabled)
        {
            this.gbConfiguration.Enabled = enabled;
            this.grpCaptureThisData.Enabled = enabled;
            this.pnlFooter.Enabled = enabled;
        }

        /// <summary>
        /// The first failing check throws, so nothing has run yet when the user sees the message. A
        /// database backup to the SQL Server default folder needs no path. The disk-space Yes/No
        /// prompt appears only when at least one backup is chosen, and any answer other than Yes
        /// aborts.
        /// </summary>
        private bool CheckConfiguration()
        {
            if (this.chkDatabaseBackup.Checked && this.rdbDbUserDefinedBackupPath.Checked &&
                string.IsNullOrWhiteSpace(this.tbDatabaseBackupPath.Text))
            {
                throw new AutoUpdaterException("Wenn die Datenbank in einem Benutzerdefinierten Verzeichnis gesichert werden soll, muss dies zwingend angegeben werden");
            }

            if (this.chkStorageBackup.Checked && string.IsNullOrWhiteSpace(this.tbStorageBackupPath.Text))
            {
                throw new AutoUpdaterException("Wenn das Storage gesichert werden soll, muss zwingend ein Pfad für die Storage-Sicherung angegeben werden");
            }

            if (this.chkDatabaseBackup.Checked || this.chkStorageBackup.Checked)
            {
                var dialogResult = MessageBoxAdapter.Show("Genügend Speicherplatz im Zielsystem für die Backups vorhanden?", "?", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                if (dialogResult != DialogResult.Yes)
                {
                    throw new AutoUpdaterException("Bitte prüfen Sie den Speicherbedarf für die Backups");
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the storage path controls and progress row 1 only while storage backup is checked.
        /// </summary>
        private void chkStorageBackup_CheckedChanged(object sender, EventArgs e)
        {
            this.tbStorageBackupPath.Visible = this.chkStorageBackup.Checked;
            this.btnChooseStorageBackupPath.Visible = this.chkStorageBackup.Checked;

            const int StorageBackupProgressRowIndex = 1;
            this.SetProgressRowVisibility(StorageBackupProgressRowIndex, this.chkStorageBackup.Checked);
        }

        /// <summary>
        /// Hides the whole database backup panel when unchecked. It also reruns the radio handler
        /// so the path box and button match the selected radio, then toggles progress row 2.
        /// </summary>
        private void chkDatabaseBackup_CheckedChanged(object sender, EventArgs e)
        {
            var visibility = this.chkDatabaseBackup.Checked;
            this.tlpDatabaseBackup.Visible = visibility;
            this.rdbDbBackupPath_CheckedChanged(this, e);

            const int DatabaseBackupProgressRowIndex = 2;
            this.SetProgressRowVisibility(DatabaseBackupProgressRowIndex, visibility);
        }

        /// <summary>
        /// Row indexes follow the designer's tblProgress order. They are 0 stop services, 1 storage
        /// backup, 2 database backup, 3 install, 4 field migration, 5 master data, 6 maintenance
        /// mode and 7 start services. 20 matches the designer's absolute row height.
        /// </summary>
        private void SetProgressRowVisibility(int row, bool visibility)
        {
            this.tblProgress.RowStyles[row].Height = visibility ? 20f : 0f;
        }

        /// <summary>
        /// Runs on a worker thread with fresh service instances. It executes the steps in a fixed
        /// order: stop, backups, install, optional field migration, master data, maintenance mode
        /// off, start services. Each step marks its row running, then completed. On
        /// AutoUpdaterException it marks the row failed and rethrows, so later steps keep their
        /// not-started state.
        /// </summary>
        private void RunAutoUpdate(AutoUpdateSettings settings)
        {
            var serviceManager = new ServiceManager();
            var storageBackupService = new StorageBackupService();
            var databaseBackupService = new DatabaseBackupService();
            var captureThisUpdater = new CaptureThisUpdater();
            var externalToolRunner = new ExternalToolRunner();
            var captureThisService = new CaptureThisService();

            this.UpdateProgress(this.lblStopServicesState, this.progressStopServicess, AutoUpdater.IsRunningStateText, this.IsRunningStateColor);
            try
            {
                _log.Info("StopOrKillCaptureThis started");
                serviceManager.StopOrKillCaptureThis();
                _log.Info("StopOrKillCaptureThis finished");
                this.UpdateProgress(this.lblStopServicesState, this.progressStopServicess, AutoUpdater.CompletedStateText, this.CompletedStateColor);
            }
            catch (AutoUpdaterException uex)
            {
                _log.Error($"Error on Stop-CaptureThis!-Services: {uex}");
                this.UpdateProgress(this.lblStopServicesState, this.progressStopServicess, AutoUpdater.FailedStateText, this.FailedStateColor);
                throw;
            }

            // Skipped backups leave their rows at the not-started text; those rows are already
            // collapsed because the matching checkbox is unchecked.
            if (settings.DoStorageBackup)
            {
                this.UpdateProgress(this.lblCreateStorageBackupState, this.progressCreateStorageBackup, AutoUpdater.IsRunningStateText, this.IsRunningStateColor);
                try
                {
                    _log.Info("CreateStorageBackup started");
                    storageBackupService.CreateStorageBackup(settings);
                    _log.Info("CreateStorageBackup finished");
                    this.UpdateProgress(this.lblCreateStorageBackupState, this.progressCreateStorageBackup, AutoUpdater.CompletedStateText, this.CompletedStateColor);
                }
                catch (AutoUpdaterException uex)
                {
                    _log.Error($"Error on Backup-CaptureThis!-Storage: {uex}");
                    this.UpdateProgress(this.lblCreateStorageBackupState, this.progressCreateStorageBackup, AutoUpdater.FailedStateText, this.FailedStateColor);
                    throw;
                }
            }

            if (settings.DoDatabaseBackup)
            {
                this.UpdateProgress(this.lblCreateDatabaseBackupState, this.progressCreateDatabaseBackup, AutoUpdater.IsRunningStateText, this.IsRunningStateColor);
                try
                {
                    _log.Info("CreateDatabaseBackup started");
                    databaseBackupService.CreateDatabaseBackup(settings);
                    _log.Info("CreateDatabaseBackup finished");
                    this.UpdateProgress(this.lblCreateDatabaseBackupState, this.progressCreateDatabaseBackup, AutoUpdater.CompletedStateText, this.CompletedStateColor);
                }
                catch (AutoUpdaterException uex)
                {
                    _log.Error($"Error on Backup-CaptureThis!-Database: {uex}");
                    this.UpdateProgress(this.lblCreateDatabaseBackupState, this.progressCreateDatabaseBackup, AutoUpdater.FailedStateText, this.FailedStateColor);
                    throw;
                }
            }

            this.UpdateProgress(this.lblInstallUpdatePackageState, this.progressInstallUpdatePackage, AutoUpdater.IsRunningStateText, this.IsRunningStateColor);
            try
            {
                _log.Info("DownloadAndInstallUpdatePackage started");
                // Installs the package stored when the folder was chosen, together with the
                // settings snapshot from the start click.
                captureThisUpdater.DownloadAndInstallUpdatePackage(_updatePackage, settings);
                _log.Info("DownloadAndInstallUpdatePackage finished");
                this.UpdateProgress(this.lblInstallUpdatePackageState, this.progressInstallUpdatePackage, AutoUpdater.CompletedStateText, this.CompletedStateColor);
            }
            catch (AutoUpdaterException uex)
            {
                _log.Error($"Error on Update-CaptureThis!: {uex}");
                this.UpdateProgress(this.lblInstallUpdatePackageState, this.progressInstallUpdatePackage, AutoUpdater.FailedStateText, this.FailedStateColor);
                throw;
            }

            // DoFieldMigration was computed from ShouldDoFieldMigration when the settings were
            // built.
            if (settings.DoFieldMigration) // Only do the fieldmigration if the installed version is lower than 4.11
            {
                _log.Info("Run Fieldmigration");
                this.UpdateProgress(this.lblMigrationState, this.progressMigration, AutoUpdater.IsRunningStateText, this.IsRunningStateColor);
                try
                {
                    // The supervisor is started before the migration tool runs, within the same
                    // failure handling as the migration itself.
                    serviceManager.StartSupervisor();
                    externalToolRunner.MigrateCompanyOrganizationvalreZaFields(settings);
                    _log.Info("Fieldmigration finished");
                    this.UpdateProgress(this.lblMigrationState, this.progressMigration, AutoUpdater.CompletedStateText, this.CompletedStateColor);
                }
                catch (AutoUpdaterException uex)
                {
                    _log.Error($"Error on Field-Migration: {uex}");
                    this.UpdateProgress(this.lblMigrationState, this.progressMigration, AutoUpdater.FailedStateText, this.FailedStateColor);
                    throw;
                }
            }

            _log.Info("Import MasterData");
            this.UpdateProgress(this.lblMasterDataSyncState, this.progressMasterDataSync, AutoUpdater.IsRunningStateText, this.IsRunningStateColor);
            try
            {
                externalToolRunner.ImportMasterData(settings);
                _log.Info("MasterData imported");
                this.UpdateProgress(this.lblMasterDataSyncState, this.progressMasterDataSync, AutoUpdater.CompletedStateText, this.CompletedStateColor);
            }
            catch (AutoUpdaterException uex)
            {
                _log.Error($"Error on ImportMasterData: {uex}");
                this.UpdateProgress(this.lblMasterDataSyncState, this.progressMasterDataSync, AutoUpdater.FailedStateText, this.FailedStateColor);
                throw;
            }

            _log.Info("Deactivate MaintenanceMode");
            this.UpdateProgress(this.lblMaintananceModeState, this.progressMaintananceMode, AutoUpdater.IsRunningStateText, this.IsRunningStateColor);
            try
            {
                // Maintenance mode is switched off through the database connection before the
                // services are started again.
                captureThisService.DeactivateMaintenanceMode(settings.ConnectionString);
                _log.Info("MaintenanceMode deactivated");
                this.UpdateProgress(this.lblMaintananceModeState, this.progressMaintananceMode, AutoUpdater.CompletedStateText, this.CompletedStateColor);
            }
            catch (AutoUpdaterException uex)
            {
                _log.Error($"Error on deactivate Maintenance: {uex}");
                this.UpdateProgress(this.lblMaintananceModeState, this.progressMaintananceMode, AutoUpdater.FailedStateText, this.FailedStateColor);
                throw;
            }

            _log.Info("Start Services");
            this.UpdateProgress(this.lblStartServicesState, this.progressStartServices, AutoUpdater.IsRunningStateText, this.IsRunningStateColor);
            try
            {
                serviceManager.StartServices();
                _log.Info("Services started");
                this.UpdateProgress(this.lblStartServicesState, this.progressStartServices, AutoUpdater.CompletedStateText, this.CompletedStateColor);
            }
            catch (AutoUpdaterException uex)
            {
                _log.Error($"Error on Services start: {uex}");
                this.UpdateProgress(this.lblStartServicesState, this.progressStartServices, AutoUpdater.FailedStateText, this.FailedStateColor);
                throw;
            }
        }

        /// <summary>
        /// Invoke blocks the worker until the label and bar are updated on the UI thread. The
        /// marquee is visible only while the state equals the running text, compared
        /// case-insensitively. The log line is written on the calling thread afterwards.
        /// </summary>
        private void UpdateProgress(Label lblState, ProgressBar progress, string state, Color color)
        {
            this.Invoke(new Action(() =>
            {
                lblState.Text = state;
                lblState.ForeColor = color;
                var isRunning = state.Equals(AutoUpdater.IsRunningStateText, StringComparison.OrdinalIgnoreCase);
                progress.Visible = isRunning;
            }));
            _log.Info("Set Label '" + lblState.Name + "' to '" + state + "'");
        }

        /// <summary>
        /// Resets all eight rows, including ones currently collapsed, so their state is consistent
        /// when shown again.
        /// </summary>
        private void ResetStateLabels()
        {
            this.ResetStateLabel(this.lblStopServicesState, this.progressStopServicess, AutoUpdater.NotStartetYetText, this.NotStartedColor);
            this.ResetStateLabel(this.lblCreateStorageBackupState, this.progressCreateStorageBackup, AutoUpdater.NotStartetYetText, this.NotStartedColor);
            this.ResetStateLabel(this.lblCreateDatabaseBackupState, this.progressCreateDatabaseBackup, AutoUpdater.NotStartetYetText, this.NotStartedColor);
            this.ResetStateLabel(this.lblInstallUpdatePackageState, this.progressInstallUpdatePackage, AutoUpdater.NotStartetYetText, this.NotStartedColor);
            this.ResetStateLabel(this.lblMigrationState, this.progressMigration, AutoUpdater.NotStartetYetText, this.NotStartedColor);
            this.ResetStateLabel(this.lblMasterDataSyncState, this.progressMasterDataSync, AutoUpdater.NotStartetYetText, this.NotStartedColor);
            this.ResetStateLabel(this.lblMaintananceModeState, this.progressMaintananceMode, AutoUpdater.NotStartetYetText, this.NotStartedColor);
            this.ResetStateLabel(this.lblStartServicesState, this.progressStartServices, AutoUpdater.NotStartetYetText, this.NotStartedColor);
        }

        /// <summary>
        /// Same as UpdateProgress but always hides the bar and writes no log line.
        /// </summary>
        private void ResetStateLabel(Label lblState, ProgressBar progress, string state, Color color)
        {
            this.Invoke(new Action(() =>
            {
                lblState.Text = state;
                lblState.ForeColor = color;
                progress.Visible = false;
            }));
        }

        private Color NotStartedColor = Color.Black;
        private Color IsRunningStateColor = Color.DodgerBlue;
        private Color CompletedStateColor = Color.Green;
        private Color FailedStateColor = Color.Red;
        /// <summary>
        /// Static so the static HandleAutoUpdaterException can log; shared by every instance of the
        /// form.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(AutoUpdater));

        /// <summary>
        /// Both database radios share this handler; the custom path box and its browse button are
        /// shown and enabled only while the user-defined option is checked.
        /// </summary>
        private void rdbDbBackupPath_CheckedChanged(object sender, EventArgs e)
        {
            this.tbDatabaseBackupPath.Visible = this.rdbDbUserDefinedBackupPath.Checked;
            this.tbDatabaseBackupPath.Enabled = this.rdbDbUserDefinedBackupPath.Checked;
            this.btnChooseDatabaseBackupPath.Visible = this.rdbDbUserDefinedBackupPath.Checked;
            this.btnChooseDatabaseBackupPath.Enabled = this.rdbDbUserDefinedBackupPath.Checked;
        }
    }
}
