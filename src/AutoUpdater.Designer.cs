namespace valreza.UpdateMigrationAndBackupTool
{
    using System;

    partial class AutoUpdater
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows-Formular-Designer-generierter Code

        private void InitializeComponent()
        {
            this.tbInstallationDirectory = new System.Windows.Forms.TextBox();
            this.btnChooseInstallationDirectory = new System.Windows.Forms.Button();
            this.btnStartAutoUpdate = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.tbStoragePath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDatabaseName = new System.Windows.Forms.TextBox();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.tbUpdateVersion = new System.Windows.Forms.TextBox();
            this.lblUpdateVersion = new System.Windows.Forms.Label();
            this.tbInstalledVersion = new System.Windows.Forms.TextBox();
            this.lblInstalledVersion = new System.Windows.Forms.Label();
            this.lblInstallationPath = new System.Windows.Forms.Label();
            this.chkDatabaseBackup = new System.Windows.Forms.CheckBox();
            this.gbConfiguration = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpStorage = new System.Windows.Forms.TableLayoutPanel();
            this.tbStorageBackupPath = new System.Windows.Forms.TextBox();
            this.btnChooseStorageBackupPath = new System.Windows.Forms.Button();
            this.panWorkflow = new System.Windows.Forms.Panel();
            this.tbWorkflow = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.chkStorageBackup = new System.Windows.Forms.CheckBox();
            this.lblWorkflow = new System.Windows.Forms.Label();
            this.tlpDatabaseBackup = new System.Windows.Forms.TableLayoutPanel();
            this.btnChooseDatabaseBackupPath = new System.Windows.Forms.Button();
            this.tbDatabaseBackupPath = new System.Windows.Forms.TextBox();
            this.rdbDbUserDefinedBackupPath = new System.Windows.Forms.RadioButton();
            this.rdbDbDefaultBackupPath = new System.Windows.Forms.RadioButton();
            this.chkMigrateExportedDocuments = new System.Windows.Forms.CheckBox();
            this.gbProgress = new System.Windows.Forms.GroupBox();
            this.tblProgress = new System.Windows.Forms.TableLayoutPanel();
            this.lblStopServicesText = new System.Windows.Forms.Label();
            this.progressMaintananceMode = new System.Windows.Forms.ProgressBar();
            this.progressStartServices = new System.Windows.Forms.ProgressBar();
            this.lblStartServicesText = new System.Windows.Forms.Label();
            this.lblMaintananceModeText = new System.Windows.Forms.Label();
            this.lblStartServicesState = new System.Windows.Forms.Label();
            this.lblMaintananceModeState = new System.Windows.Forms.Label();
            this.lblMigrationState = new System.Windows.Forms.Label();
            this.lblMigrationText = new System.Windows.Forms.Label();
            this.progressMigration = new System.Windows.Forms.ProgressBar();
            this.lblMasterDataSyncState = new System.Windows.Forms.Label();
            this.lblMasterDataSyncText = new System.Windows.Forms.Label();
            this.progressMasterDataSync = new System.Windows.Forms.ProgressBar();
            this.progressInstallUpdatePackage = new System.Windows.Forms.ProgressBar();
            this.lblInstallUpdatePackageText = new System.Windows.Forms.Label();
            this.lblInstallUpdatePackageState = new System.Windows.Forms.Label();
            this.progressCreateDatabaseBackup = new System.Windows.Forms.ProgressBar();
            this.lblCreateDatabaseBackupText = new System.Windows.Forms.Label();
            this.lblCreateDatabaseBackupState = new System.Windows.Forms.Label();
            this.progressCreateStorageBackup = new System.Windows.Forms.ProgressBar();
            this.lblCreateStorageBackupText = new System.Windows.Forms.Label();
            this.lblCreateStorageBackupState = new System.Windows.Forms.Label();
            this.lblStopServicesState = new System.Windows.Forms.Label();
            this.progressStopServicess = new System.Windows.Forms.ProgressBar();
            this.grpCaptureThisData = new System.Windows.Forms.GroupBox();
            this.pnlFooter.SuspendLayout();
            this.gbConfiguration.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpStorage.SuspendLayout();
            this.panWorkflow.SuspendLayout();
            this.tlpDatabaseBackup.SuspendLayout();
            this.gbProgress.SuspendLayout();
            this.tblProgress.SuspendLayout();
            this.grpCaptureThisData.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbInstallationDirectory
            // 
            this.tbInstallationDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbInstallationDirectory.Location = new System.Drawing.Point(138, 24);
            this.tbInstallationDirectory.Name = "tbInstallationDirectory";
            this.tbInstallationDirectory.ReadOnly = true;
            this.tbInstallationDirectory.Size = new System.Drawing.Size(418, 21);
            this.tbInstallationDirectory.TabIndex = 2;
            // 
            // btnChooseInstallationDirectory
            // 
            this.btnChooseInstallationDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChooseInstallationDirectory.Location = new System.Drawing.Point(559, 22);
            this.btnChooseInstallationDirectory.Name = "btnChooseInstallationDirectory";
            this.btnChooseInstallationDirectory.Size = new System.Drawing.Size(90, 23);
            this.btnChooseInstallationDirectory.TabIndex = 0;
            this.btnChooseInstallationDirectory.Text = "Durchsuchen";
            this.btnChooseInstallationDirectory.UseVisualStyleBackColor = true;
            this.btnChooseInstallationDirectory.Click += new System.EventHandler(this.btnChooseDirectory_Click);
            // 
            // btnStartAutoUpdate
            // 
            this.btnStartAutoUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartAutoUpdate.AutoSize = true;
            this.btnStartAutoUpdate.Enabled = false;
            this.btnStartAutoUpdate.Location = new System.Drawing.Point(489, 8);
            this.btnStartAutoUpdate.Name = "btnStartAutoUpdate";
            this.btnStartAutoUpdate.Size = new System.Drawing.Size(164, 23);
            this.btnStartAutoUpdate.TabIndex = 2;
            this.btnStartAutoUpdate.Text = "Automatisches Update starten";
            this.btnStartAutoUpdate.UseVisualStyleBackColor = true;
            this.btnStartAutoUpdate.Click += new System.EventHandler(this.btnStartAutoUpdate_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblProgress);
            this.pnlFooter.Controls.Add(this.progressBar);
            this.pnlFooter.Controls.Add(this.btnStartAutoUpdate);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 594);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(665, 42);
            this.pnlFooter.TabIndex = 3;
            // 
            // lblProgress
            // 
            this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(222, 13);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(82, 13);
            this.lblProgress.TabIndex = 4;
            this.lblProgress.Text = "Fortschrittstext";
            this.lblProgress.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBar.Location = new System.Drawing.Point(10, 8);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(204, 22);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 3;
            this.progressBar.Visible = false;
            // 
            // tbStoragePath
            // 
            this.tbStoragePath.Location = new System.Drawing.Point(138, 104);
            this.tbStoragePath.Name = "tbStoragePath";
            this.tbStoragePath.ReadOnly = true;
            this.tbStoragePath.Size = new System.Drawing.Size(289, 21);
            this.tbStoragePath.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "Storage Pfad:";
            // 
            // tbDatabaseName
            // 
            this.tbDatabaseName.Location = new System.Drawing.Point(138, 77);
            this.tbDatabaseName.Name = "tbDatabaseName";
            this.tbDatabaseName.ReadOnly = true;
            this.tbDatabaseName.Size = new System.Drawing.Size(289, 21);
            this.tbDatabaseName.TabIndex = 8;
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.Location = new System.Drawing.Point(8, 80);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(103, 17);
            this.lblDatabaseName.TabIndex = 7;
            this.lblDatabaseName.Text = "Datenbank:";
            // 
            // tbUpdateVersion
            // 
            this.tbUpdateVersion.Location = new System.Drawing.Point(338, 51);
            this.tbUpdateVersion.Name = "tbUpdateVersion";
            this.tbUpdateVersion.ReadOnly = true;
            this.tbUpdateVersion.Size = new System.Drawing.Size(89, 21);
            this.tbUpdateVersion.TabIndex = 6;
            // 
            // lblUpdateVersion
            // 
            this.lblUpdateVersion.Location = new System.Drawing.Point(234, 54);
            this.lblUpdateVersion.Name = "lblUpdateVersion";
            this.lblUpdateVersion.Size = new System.Drawing.Size(99, 17);
            this.lblUpdateVersion.TabIndex = 5;
            this.lblUpdateVersion.Text = "Update Version:";
            // 
            // tbInstalledVersion
            // 
            this.tbInstalledVersion.Location = new System.Drawing.Point(138, 51);
            this.tbInstalledVersion.Name = "tbInstalledVersion";
            this.tbInstalledVersion.ReadOnly = true;
            this.tbInstalledVersion.Size = new System.Drawing.Size(89, 21);
            this.tbInstalledVersion.TabIndex = 4;
            // 
            // lblInstalledVersion
            // 
            this.lblInstalledVersion.Location = new System.Drawing.Point(8, 54);
            this.lblInstalledVersion.Name = "lblInstalledVersion";
            this.lblInstalledVersion.Size = new System.Drawing.Size(103, 17);
            this.lblInstalledVersion.TabIndex = 3;
            this.lblInstalledVersion.Text = "Aktuelle Version:";
            // 
            // lblInstallationPath
            // 
            this.lblInstallationPath.Location = new System.Drawing.Point(8, 27);
            this.lblInstallationPath.Name = "lblInstallationPath";
            this.lblInstallationPath.Size = new System.Drawing.Size(103, 17);
            this.lblInstallationPath.TabIndex = 1;
            this.lblInstallationPath.Text = "Installationspfad:";
            // 
            // chkDatabaseBackup
            // 
            this.chkDatabaseBackup.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDatabaseBackup.Location = new System.Drawing.Point(3, 3);
            this.chkDatabaseBackup.Name = "chkDatabaseBackup";
            this.chkDatabaseBackup.Size = new System.Drawing.Size(130, 24);
            this.chkDatabaseBackup.TabIndex = 0;
            this.chkDatabaseBackup.Text = "Datenbank sichern";
            this.chkDatabaseBackup.UseVisualStyleBackColor = true;
            this.chkDatabaseBackup.CheckedChanged += new System.EventHandler(this.chkDatabaseBackup_CheckedChanged);
            // 
            // gbConfiguration
            // 
            this.gbConfiguration.AutoSize = true;
            this.gbConfiguration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbConfiguration.Controls.Add(this.tableLayoutPanel1);
            this.gbConfiguration.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbConfiguration.Enabled = false;
            this.gbConfiguration.Location = new System.Drawing.Point(0, 153);
            this.gbConfiguration.Name = "gbConfiguration";
            this.gbConfiguration.Size = new System.Drawing.Size(665, 229);
            this.gbConfiguration.TabIndex = 1;
            this.gbConfiguration.TabStop = false;
            this.gbConfiguration.Text = "Konfiguration";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tlpStorage, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkDatabaseBackup, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panWorkflow, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkStorageBackup, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblWorkflow, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tlpDatabaseBackup, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkMigrateExportedDocuments, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(659, 209);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // tlpStorage
            // 
            this.tlpStorage.AutoSize = true;
            this.tlpStorage.ColumnCount = 2;
            this.tlpStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpStorage.Controls.Add(this.tbStorageBackupPath, 0, 0);
            this.tlpStorage.Controls.Add(this.btnChooseStorageBackupPath, 1, 0);
            this.tlpStorage.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpStorage.Location = new System.Drawing.Point(139, 87);
            this.tlpStorage.Name = "tlpStorage";
            this.tlpStorage.RowCount = 1;
            this.tlpStorage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpStorage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpStorage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpStorage.Size = new System.Drawing.Size(517, 29);
            this.tlpStorage.TabIndex = 20;
            // 
            // tbStorageBackupPath
            // 
            this.tbStorageBackupPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbStorageBackupPath.Location = new System.Drawing.Point(3, 3);
            this.tbStorageBackupPath.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.tbStorageBackupPath.Name = "tbStorageBackupPath";
            this.tbStorageBackupPath.Size = new System.Drawing.Size(411, 21);
            this.tbStorageBackupPath.TabIndex = 10;
            this.tbStorageBackupPath.Visible = false;
            // 
            // btnChooseStorageBackupPath
            // 
            this.btnChooseStorageBackupPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChooseStorageBackupPath.Location = new System.Drawing.Point(417, 0);
            this.btnChooseStorageBackupPath.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnChooseStorageBackupPath.Name = "btnChooseStorageBackupPath";
            this.btnChooseStorageBackupPath.Size = new System.Drawing.Size(97, 23);
            this.btnChooseStorageBackupPath.TabIndex = 11;
            this.btnChooseStorageBackupPath.Text = "Durchsuchen";
            this.btnChooseStorageBackupPath.UseVisualStyleBackColor = true;
            this.btnChooseStorageBackupPath.Visible = false;
            this.btnChooseStorageBackupPath.Click += new System.EventHandler(this.btnChooseStorageBackupPath_Click);
            // 
            // panWorkflow
            // 
            this.panWorkflow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panWorkflow.Controls.Add(this.tbWorkflow);
            this.panWorkflow.Controls.Add(this.lblPort);
            this.panWorkflow.Controls.Add(this.tbPort);
            this.panWorkflow.Location = new System.Drawing.Point(139, 122);
            this.panWorkflow.Name = "panWorkflow";
            this.panWorkflow.Size = new System.Drawing.Size(517, 24);
            this.panWorkflow.TabIndex = 18;
            // 
            // tbWorkflow
            // 
            this.tbWorkflow.Location = new System.Drawing.Point(2, 0);
            this.tbWorkflow.Margin = new System.Windows.Forms.Padding(0);
            this.tbWorkflow.Name = "tbWorkflow";
            this.tbWorkflow.Size = new System.Drawing.Size(164, 21);
            this.tbWorkflow.TabIndex = 13;
            this.tbWorkflow.Text = "localhost";
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(170, 3);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(78, 21);
            this.lblPort.TabIndex = 14;
            this.lblPort.Text = "Port:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(254, 0);
            this.tbPort.Margin = new System.Windows.Forms.Padding(0);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(164, 21);
            this.tbPort.TabIndex = 15;
            this.tbPort.Text = "8732";
            // 
            // chkStorageBackup
            // 
            this.chkStorageBackup.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkStorageBackup.Location = new System.Drawing.Point(3, 87);
            this.chkStorageBackup.Name = "chkStorageBackup";
            this.chkStorageBackup.Size = new System.Drawing.Size(130, 24);
            this.chkStorageBackup.TabIndex = 9;
            this.chkStorageBackup.Text = "Storage sichern";
            this.chkStorageBackup.UseVisualStyleBackColor = true;
            this.chkStorageBackup.CheckedChanged += new System.EventHandler(this.chkStorageBackup_CheckedChanged);
            // 
            // lblWorkflow
            // 
            this.lblWorkflow.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWorkflow.Location = new System.Drawing.Point(3, 122);
            this.lblWorkflow.Margin = new System.Windows.Forms.Padding(3);
            this.lblWorkflow.Name = "lblWorkflow";
            this.lblWorkflow.Size = new System.Drawing.Size(130, 21);
            this.lblWorkflow.TabIndex = 12;
            this.lblWorkflow.Text = "Workflow:";
            this.lblWorkflow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpDatabaseBackup
            // 
            this.tlpDatabaseBackup.AutoSize = true;
            this.tlpDatabaseBackup.ColumnCount = 2;
            this.tlpDatabaseBackup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDatabaseBackup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpDatabaseBackup.Controls.Add(this.btnChooseDatabaseBackupPath, 1, 2);
            this.tlpDatabaseBackup.Controls.Add(this.tbDatabaseBackupPath, 0, 2);
            this.tlpDatabaseBackup.Controls.Add(this.rdbDbUserDefinedBackupPath, 0, 1);
            this.tlpDatabaseBackup.Controls.Add(this.rdbDbDefaultBackupPath, 0, 0);
            this.tlpDatabaseBackup.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpDatabaseBackup.Location = new System.Drawing.Point(139, 3);
            this.tlpDatabaseBackup.Name = "tlpDatabaseBackup";
            this.tlpDatabaseBackup.RowCount = 3;
            this.tlpDatabaseBackup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDatabaseBackup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDatabaseBackup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDatabaseBackup.Size = new System.Drawing.Size(517, 78);
            this.tlpDatabaseBackup.TabIndex = 19;
            // 
            // btnChooseDatabaseBackupPath
            // 
            this.btnChooseDatabaseBackupPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChooseDatabaseBackupPath.Location = new System.Drawing.Point(417, 44);
            this.btnChooseDatabaseBackupPath.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnChooseDatabaseBackupPath.Name = "btnChooseDatabaseBackupPath";
            this.btnChooseDatabaseBackupPath.Size = new System.Drawing.Size(97, 23);
            this.btnChooseDatabaseBackupPath.TabIndex = 8;
            this.btnChooseDatabaseBackupPath.Text = "Durchsuchen";
            this.btnChooseDatabaseBackupPath.UseVisualStyleBackColor = true;
            this.btnChooseDatabaseBackupPath.Visible = false;
            this.btnChooseDatabaseBackupPath.Click += new System.EventHandler(this.btnChooseDatabaseBackupPath_Click);
            // 
            // tbDatabaseBackupPath
            // 
            this.tbDatabaseBackupPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDatabaseBackupPath.Location = new System.Drawing.Point(3, 47);
            this.tbDatabaseBackupPath.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.tbDatabaseBackupPath.Name = "tbDatabaseBackupPath";
            this.tbDatabaseBackupPath.Size = new System.Drawing.Size(411, 21);
            this.tbDatabaseBackupPath.TabIndex = 7;
            this.tbDatabaseBackupPath.Visible = false;
            // 
            // rdbDbUserDefinedBackupPath
            // 
            this.rdbDbUserDefinedBackupPath.AutoSize = true;
            this.rdbDbUserDefinedBackupPath.Location = new System.Drawing.Point(3, 24);
            this.rdbDbUserDefinedBackupPath.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.rdbDbUserDefinedBackupPath.Name = "rdbDbUserDefinedBackupPath";
            this.rdbDbUserDefinedBackupPath.Size = new System.Drawing.Size(213, 17);
            this.rdbDbUserDefinedBackupPath.TabIndex = 10;
            this.rdbDbUserDefinedBackupPath.Text = "Benutzerdefiniertes Backup-Verzeichnis";
            this.rdbDbUserDefinedBackupPath.UseVisualStyleBackColor = true;
            this.rdbDbUserDefinedBackupPath.CheckedChanged += new System.EventHandler(this.rdbDbBackupPath_CheckedChanged);
            // 
            // rdbDbDefaultBackupPath
            // 
            this.rdbDbDefaultBackupPath.AutoSize = true;
            this.rdbDbDefaultBackupPath.Checked = true;
            this.rdbDbDefaultBackupPath.Location = new System.Drawing.Point(3, 3);
            this.rdbDbDefaultBackupPath.Name = "rdbDbDefaultBackupPath";
            this.rdbDbDefaultBackupPath.Size = new System.Drawing.Size(174, 17);
            this.rdbDbDefaultBackupPath.TabIndex = 9;
            this.rdbDbDefaultBackupPath.TabStop = true;
            this.rdbDbDefaultBackupPath.Text = "SQL-Server Backup-Verzeichnis";
            this.rdbDbDefaultBackupPath.UseVisualStyleBackColor = true;
            this.rdbDbDefaultBackupPath.CheckedChanged += new System.EventHandler(this.rdbDbBackupPath_CheckedChanged);
            // 
            // chkMigrateExportedDocuments
            // 
            this.chkMigrateExportedDocuments.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkMigrateExportedDocuments, 2);
            this.chkMigrateExportedDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkMigrateExportedDocuments.Location = new System.Drawing.Point(3, 152);
            this.chkMigrateExportedDocuments.Name = "chkMigrateExportedDocuments";
            this.chkMigrateExportedDocuments.Size = new System.Drawing.Size(653, 54);
            this.chkMigrateExportedDocuments.TabIndex = 22;
            this.chkMigrateExportedDocuments.Text = "Migrieren von exportieren Dokumenten\r\n(Wenn aktiv dann dauert die Migration erhebl" +
    "ich länger. Wenn deaktiviert müssen bereits exportierte Dokumente vor Verwendung" +
    " neu erkannt werden)";
            this.chkMigrateExportedDocuments.UseVisualStyleBackColor = true;
            // 
            // gbProgress
            // 
            this.gbProgress.Controls.Add(this.tblProgress);
            this.gbProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbProgress.Location = new System.Drawing.Point(0, 382);
            this.gbProgress.Name = "gbProgress";
            this.gbProgress.Padding = new System.Windows.Forms.Padding(5);
            this.gbProgress.Size = new System.Drawing.Size(665, 194);
            this.gbProgress.TabIndex = 7;
            this.gbProgress.TabStop = false;
            this.gbProgress.Text = "Fortschritt";
            // 
            // tblProgress
            // 
            this.tblProgress.AutoSize = true;
            this.tblProgress.ColumnCount = 3;
            this.tblProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tblProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 223F));
            this.tblProgress.Controls.Add(this.lblStopServicesText, 1, 0);
            this.tblProgress.Controls.Add(this.progressMaintananceMode, 2, 6);
            this.tblProgress.Controls.Add(this.progressStartServices, 2, 7);
            this.tblProgress.Controls.Add(this.lblStartServicesText, 1, 7);
            this.tblProgress.Controls.Add(this.lblMaintananceModeText, 1, 6);
            this.tblProgress.Controls.Add(this.lblStartServicesState, 0, 7);
            this.tblProgress.Controls.Add(this.lblMaintananceModeState, 0, 6);
            this.tblProgress.Controls.Add(this.lblMigrationState, 0, 4);
            this.tblProgress.Controls.Add(this.lblMigrationText, 1, 4);
            this.tblProgress.Controls.Add(this.progressMigration, 2, 4);
            this.tblProgress.Controls.Add(this.lblMasterDataSyncState, 0, 5);
            this.tblProgress.Controls.Add(this.lblMasterDataSyncText, 1, 5);
            this.tblProgress.Controls.Add(this.progressMasterDataSync, 2, 5);
            this.tblProgress.Controls.Add(this.progressInstallUpdatePackage, 2, 3);
            this.tblProgress.Controls.Add(this.lblInstallUpdatePackageText, 1, 3);
            this.tblProgress.Controls.Add(this.lblInstallUpdatePackageState, 0, 3);
            this.tblProgress.Controls.Add(this.progressCreateDatabaseBackup, 2, 2);
            this.tblProgress.Controls.Add(this.lblCreateDatabaseBackupText, 1, 2);
            this.tblProgress.Controls.Add(this.lblCreateDatabaseBackupState, 0, 2);
            this.tblProgress.Controls.Add(this.progressCreateStorageBackup, 2, 1);
            this.tblProgress.Controls.Add(this.lblCreateStorageBackupText, 1, 1);
            this.tblProgress.Controls.Add(this.lblCreateStorageBackupState, 0, 1);
            this.tblProgress.Controls.Add(this.lblStopServicesState, 0, 0);
            this.tblProgress.Controls.Add(this.progressStopServicess, 2, 0);
            this.tblProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblProgress.Location = new System.Drawing.Point(5, 19);
            this.tblProgress.Name = "tblProgress";
            this.tblProgress.RowCount = 9;
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProgress.Size = new System.Drawing.Size(655, 170);
            this.tblProgress.TabIndex = 0;
            this.tblProgress.Visible = false;
            // 
            // lblStopServicesText
            // 
            this.lblStopServicesText.AutoSize = true;
            this.lblStopServicesText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStopServicesText.Location = new System.Drawing.Point(126, 0);
            this.lblStopServicesText.Name = "lblStopServicesText";
            this.lblStopServicesText.Size = new System.Drawing.Size(303, 20);
            this.lblStopServicesText.TabIndex = 24;
            this.lblStopServicesText.Text = "Dienste anhalten";
            this.lblStopServicesText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressMaintananceMode
            // 
            this.progressMaintananceMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressMaintananceMode.Location = new System.Drawing.Point(435, 122);
            this.progressMaintananceMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressMaintananceMode.Name = "progressMaintananceMode";
            this.progressMaintananceMode.Size = new System.Drawing.Size(217, 16);
            this.progressMaintananceMode.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressMaintananceMode.TabIndex = 23;
            this.progressMaintananceMode.Visible = false;
            // 
            // progressStartServices
            // 
            this.progressStartServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressStartServices.Location = new System.Drawing.Point(435, 142);
            this.progressStartServices.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressStartServices.Name = "progressStartServices";
            this.progressStartServices.Size = new System.Drawing.Size(217, 16);
            this.progressStartServices.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressStartServices.TabIndex = 22;
            this.progressStartServices.Visible = false;
            // 
            // lblStartServicesText
            // 
            this.lblStartServicesText.AutoSize = true;
            this.lblStartServicesText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartServicesText.Location = new System.Drawing.Point(126, 140);
            this.lblStartServicesText.Name = "lblStartServicesText";
            this.lblStartServicesText.Size = new System.Drawing.Size(303, 20);
            this.lblStartServicesText.TabIndex = 21;
            this.lblStartServicesText.Text = "Dienste starten";
            this.lblStartServicesText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaintananceModeText
            // 
            this.lblMaintananceModeText.AutoSize = true;
            this.lblMaintananceModeText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaintananceModeText.Location = new System.Drawing.Point(126, 120);
            this.lblMaintananceModeText.Name = "lblMaintananceModeText";
            this.lblMaintananceModeText.Size = new System.Drawing.Size(303, 20);
            this.lblMaintananceModeText.TabIndex = 20;
            this.lblMaintananceModeText.Text = "Wartungsmodus deaktivieren";
            this.lblMaintananceModeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartServicesState
            // 
            this.lblStartServicesState.AutoSize = true;
            this.lblStartServicesState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartServicesState.Location = new System.Drawing.Point(3, 140);
            this.lblStartServicesState.Name = "lblStartServicesState";
            this.lblStartServicesState.Size = new System.Drawing.Size(117, 20);
            this.lblStartServicesState.TabIndex = 19;
            this.lblStartServicesState.Text = AutoUpdater.NotStartetYetText;
            this.lblStartServicesState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaintananceModeState
            // 
            this.lblMaintananceModeState.AutoSize = true;
            this.lblMaintananceModeState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaintananceModeState.Location = new System.Drawing.Point(3, 120);
            this.lblMaintananceModeState.Name = "lblMaintananceModeState";
            this.lblMaintananceModeState.Size = new System.Drawing.Size(117, 20);
            this.lblMaintananceModeState.TabIndex = 18;
            this.lblMaintananceModeState.Text = AutoUpdater.NotStartetYetText;
            this.lblMaintananceModeState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMigrationState
            // 
            this.lblMigrationState.AutoSize = true;
            this.lblMigrationState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMigrationState.Location = new System.Drawing.Point(3, 80);
            this.lblMigrationState.Name = "lblMigrationState";
            this.lblMigrationState.Size = new System.Drawing.Size(117, 20);
            this.lblMigrationState.TabIndex = 17;
            this.lblMigrationState.Text = AutoUpdater.NotStartetYetText;
            this.lblMigrationState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMigrationText
            // 
            this.lblMigrationText.AutoSize = true;
            this.lblMigrationText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMigrationText.Location = new System.Drawing.Point(126, 80);
            this.lblMigrationText.Name = "lblMigrationText";
            this.lblMigrationText.Size = new System.Drawing.Size(303, 20);
            this.lblMigrationText.TabIndex = 16;
            this.lblMigrationText.Text = "Feldmigration ausführen";
            this.lblMigrationText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressMigration
            // 
            this.progressMigration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressMigration.Location = new System.Drawing.Point(435, 82);
            this.progressMigration.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressMigration.Name = "progressMigration";
            this.progressMigration.Size = new System.Drawing.Size(217, 16);
            this.progressMigration.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressMigration.TabIndex = 15;
            this.progressMigration.Visible = false;
            // 
            // lblMasterDataSyncState
            // 
            this.lblMasterDataSyncState.AutoSize = true;
            this.lblMasterDataSyncState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMasterDataSyncState.Location = new System.Drawing.Point(3, 100);
            this.lblMasterDataSyncState.Name = "lblMasterDataSyncState";
            this.lblMasterDataSyncState.Size = new System.Drawing.Size(117, 20);
            this.lblMasterDataSyncState.TabIndex = 14;
            this.lblMasterDataSyncState.Text = AutoUpdater.NotStartetYetText;
            this.lblMasterDataSyncState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMasterDataSyncText
            // 
            this.lblMasterDataSyncText.AutoSize = true;
            this.lblMasterDataSyncText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMasterDataSyncText.Location = new System.Drawing.Point(126, 100);
            this.lblMasterDataSyncText.Name = "lblMasterDataSyncText";
            this.lblMasterDataSyncText.Size = new System.Drawing.Size(303, 20);
            this.lblMasterDataSyncText.TabIndex = 13;
            this.lblMasterDataSyncText.Text = "Stammdaten migrieren";
            this.lblMasterDataSyncText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressMasterDataSync
            // 
            this.progressMasterDataSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressMasterDataSync.Location = new System.Drawing.Point(435, 102);
            this.progressMasterDataSync.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressMasterDataSync.Name = "progressMasterDataSync";
            this.progressMasterDataSync.Size = new System.Drawing.Size(217, 16);
            this.progressMasterDataSync.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressMasterDataSync.TabIndex = 12;
            this.progressMasterDataSync.Visible = false;
            // 
            // progressInstallUpdatePackage
            // 
            this.progressInstallUpdatePackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressInstallUpdatePackage.Location = new System.Drawing.Point(435, 62);
            this.progressInstallUpdatePackage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressInstallUpdatePackage.Name = "progressInstallUpdatePackage";
            this.progressInstallUpdatePackage.Size = new System.Drawing.Size(217, 16);
            this.progressInstallUpdatePackage.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressInstallUpdatePackage.TabIndex = 11;
            this.progressInstallUpdatePackage.Visible = false;
            // 
            // lblInstallUpdatePackageText
            // 
            this.lblInstallUpdatePackageText.AutoSize = true;
            this.lblInstallUpdatePackageText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInstallUpdatePackageText.Location = new System.Drawing.Point(126, 60);
            this.lblInstallUpdatePackageText.Name = "lblInstallUpdatePackageText";
            this.lblInstallUpdatePackageText.Size = new System.Drawing.Size(303, 20);
            this.lblInstallUpdatePackageText.TabIndex = 10;
            this.lblInstallUpdatePackageText.Text = "CaptureThis! updaten";
            this.lblInstallUpdatePackageText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInstallUpdatePackageState
            // 
            this.lblInstallUpdatePackageState.AutoSize = true;
            this.lblInstallUpdatePackageState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInstallUpdatePackageState.Location = new System.Drawing.Point(3, 60);
            this.lblInstallUpdatePackageState.Name = "lblInstallUpdatePackageState";
            this.lblInstallUpdatePackageState.Size = new System.Drawing.Size(117, 20);
            this.lblInstallUpdatePackageState.TabIndex = 9;
            this.lblInstallUpdatePackageState.Text = AutoUpdater.NotStartetYetText;
            this.lblInstallUpdatePackageState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressCreateDatabaseBackup
            // 
            this.progressCreateDatabaseBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressCreateDatabaseBackup.Location = new System.Drawing.Point(435, 42);
            this.progressCreateDatabaseBackup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressCreateDatabaseBackup.Name = "progressCreateDatabaseBackup";
            this.progressCreateDatabaseBackup.Size = new System.Drawing.Size(217, 16);
            this.progressCreateDatabaseBackup.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressCreateDatabaseBackup.TabIndex = 8;
            this.progressCreateDatabaseBackup.Visible = false;
            // 
            // lblCreateDatabaseBackupText
            // 
            this.lblCreateDatabaseBackupText.AutoSize = true;
            this.lblCreateDatabaseBackupText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreateDatabaseBackupText.Location = new System.Drawing.Point(126, 40);
            this.lblCreateDatabaseBackupText.Name = "lblCreateDatabaseBackupText";
            this.lblCreateDatabaseBackupText.Size = new System.Drawing.Size(303, 20);
            this.lblCreateDatabaseBackupText.TabIndex = 7;
            this.lblCreateDatabaseBackupText.Text = "Datenbank sichern";
            this.lblCreateDatabaseBackupText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCreateDatabaseBackupState
            // 
            this.lblCreateDatabaseBackupState.AutoSize = true;
            this.lblCreateDatabaseBackupState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreateDatabaseBackupState.Location = new System.Drawing.Point(3, 40);
            this.lblCreateDatabaseBackupState.Name = "lblCreateDatabaseBackupState";
            this.lblCreateDatabaseBackupState.Size = new System.Drawing.Size(117, 20);
            this.lblCreateDatabaseBackupState.TabIndex = 6;
            this.lblCreateDatabaseBackupState.Text = AutoUpdater.NotStartetYetText;
            this.lblCreateDatabaseBackupState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressCreateStorageBackup
            // 
            this.progressCreateStorageBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressCreateStorageBackup.Location = new System.Drawing.Point(435, 22);
            this.progressCreateStorageBackup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressCreateStorageBackup.Name = "progressCreateStorageBackup";
            this.progressCreateStorageBackup.Size = new System.Drawing.Size(217, 16);
            this.progressCreateStorageBackup.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressCreateStorageBackup.TabIndex = 5;
            this.progressCreateStorageBackup.Visible = false;
            // 
            // lblCreateStorageBackupText
            // 
            this.lblCreateStorageBackupText.AutoSize = true;
            this.lblCreateStorageBackupText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreateStorageBackupText.Location = new System.Drawing.Point(126, 20);
            this.lblCreateStorageBackupText.Name = "lblCreateStorageBackupText";
            this.lblCreateStorageBackupText.Size = new System.Drawing.Size(303, 20);
            this.lblCreateStorageBackupText.TabIndex = 4;
            this.lblCreateStorageBackupText.Text = "Storage sichern";
            this.lblCreateStorageBackupText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCreateStorageBackupState
            // 
            this.lblCreateStorageBackupState.AutoSize = true;
            this.lblCreateStorageBackupState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreateStorageBackupState.Location = new System.Drawing.Point(3, 20);
            this.lblCreateStorageBackupState.Name = "lblCreateStorageBackupState";
            this.lblCreateStorageBackupState.Size = new System.Drawing.Size(117, 20);
            this.lblCreateStorageBackupState.TabIndex = 3;
            this.lblCreateStorageBackupState.Text = AutoUpdater.NotStartetYetText;
            this.lblCreateStorageBackupState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStopServicesState
            // 
            this.lblStopServicesState.AutoSize = true;
            this.lblStopServicesState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStopServicesState.Location = new System.Drawing.Point(3, 0);
            this.lblStopServicesState.Name = "lblStopServicesState";
            this.lblStopServicesState.Size = new System.Drawing.Size(117, 20);
            this.lblStopServicesState.TabIndex = 0;
            this.lblStopServicesState.Text = AutoUpdater.NotStartetYetText;
            this.lblStopServicesState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressStopServicess
            // 
            this.progressStopServicess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressStopServicess.Location = new System.Drawing.Point(435, 2);
            this.progressStopServicess.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressStopServicess.Name = "progressStopServicess";
            this.progressStopServicess.Size = new System.Drawing.Size(217, 16);
            this.progressStopServicess.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressStopServicess.TabIndex = 2;
            this.progressStopServicess.Visible = false;
            // 
            // grpCaptureThisData
            // 
            this.grpCaptureThisData.Controls.Add(this.tbStoragePath);
            this.grpCaptureThisData.Controls.Add(this.lblInstallationPath);
            this.grpCaptureThisData.Controls.Add(this.label1);
            this.grpCaptureThisData.Controls.Add(this.tbInstallationDirectory);
            this.grpCaptureThisData.Controls.Add(this.tbDatabaseName);
            this.grpCaptureThisData.Controls.Add(this.btnChooseInstallationDirectory);
            this.grpCaptureThisData.Controls.Add(this.lblDatabaseName);
            this.grpCaptureThisData.Controls.Add(this.lblInstalledVersion);
            this.grpCaptureThisData.Controls.Add(this.tbUpdateVersion);
            this.grpCaptureThisData.Controls.Add(this.tbInstalledVersion);
            this.grpCaptureThisData.Controls.Add(this.lblUpdateVersion);
            this.grpCaptureThisData.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCaptureThisData.Location = new System.Drawing.Point(0, 10);
            this.grpCaptureThisData.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.grpCaptureThisData.Name = "grpCaptureThisData";
            this.grpCaptureThisData.Size = new System.Drawing.Size(665, 143);
            this.grpCaptureThisData.TabIndex = 8;
            this.grpCaptureThisData.TabStop = false;
            this.grpCaptureThisData.Text = "CaptureThis! Installation";
            // 
            // AutoUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(665, 636);
            this.Controls.Add(this.gbProgress);
            this.Controls.Add(this.gbConfiguration);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.grpCaptureThisData);
            this.Location = new System.Drawing.Point(15, 15);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AutoUpdater";
            this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.Text = "VALREZA CaptureThis! 5.00 Migrations- und Backuptool";
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.gbConfiguration.ResumeLayout(false);
            this.gbConfiguration.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tlpStorage.ResumeLayout(false);
            this.tlpStorage.PerformLayout();
            this.panWorkflow.ResumeLayout(false);
            this.panWorkflow.PerformLayout();
            this.tlpDatabaseBackup.ResumeLayout(false);
            this.tlpDatabaseBackup.PerformLayout();
            this.gbProgress.ResumeLayout(false);
            this.gbProgress.PerformLayout();
            this.tblProgress.ResumeLayout(false);
            this.tblProgress.PerformLayout();
            this.grpCaptureThisData.ResumeLayout(false);
            this.grpCaptureThisData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblStopServicesText;
        private System.Windows.Forms.Label lblInstallUpdatePackageState;
        private System.Windows.Forms.Label lblInstallUpdatePackageText;
        private System.Windows.Forms.ProgressBar progressInstallUpdatePackage;
        private System.Windows.Forms.ProgressBar progressMasterDataSync;
        private System.Windows.Forms.Label lblMasterDataSyncText;
        private System.Windows.Forms.Label lblMasterDataSyncState;
        private System.Windows.Forms.ProgressBar progressMigration;
        private System.Windows.Forms.Label lblMigrationText;
        private System.Windows.Forms.Label lblMigrationState;
        private System.Windows.Forms.Label lblMaintananceModeState;
        private System.Windows.Forms.Label lblStartServicesState;
        private System.Windows.Forms.Label lblMaintananceModeText;
        private System.Windows.Forms.Label lblStartServicesText;
        private System.Windows.Forms.ProgressBar progressStartServices;
        private System.Windows.Forms.ProgressBar progressMaintananceMode;
        private System.Windows.Forms.Label lblCreateStorageBackupState;
        private System.Windows.Forms.Label lblCreateStorageBackupText;
        private System.Windows.Forms.ProgressBar progressCreateStorageBackup;
        private System.Windows.Forms.Label lblCreateDatabaseBackupState;
        private System.Windows.Forms.Label lblCreateDatabaseBackupText;
        private System.Windows.Forms.ProgressBar progressCreateDatabaseBackup;
        private System.Windows.Forms.Label lblStopServicesState;
        private System.Windows.Forms.ProgressBar progressStopServicess;
        private System.Windows.Forms.Label lblWorkflow;
        private System.Windows.Forms.TextBox tbWorkflow;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblDatabaseName;
        private System.Windows.Forms.TextBox tbDatabaseName;
        private System.Windows.Forms.TextBox tbStoragePath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tblProgress;
        private System.Windows.Forms.CheckBox chkDatabaseBackup;
        private System.Windows.Forms.Button btnChooseDatabaseBackupPath;
        private System.Windows.Forms.TextBox tbDatabaseBackupPath;
        private System.Windows.Forms.Button btnChooseStorageBackupPath;
        private System.Windows.Forms.TextBox tbStorageBackupPath;
        private System.Windows.Forms.GroupBox gbProgress;
        private System.Windows.Forms.CheckBox chkStorageBackup;
        private System.Windows.Forms.GroupBox gbConfiguration;
        private System.Windows.Forms.Label lblInstalledVersion;
        private System.Windows.Forms.TextBox tbInstalledVersion;
        private System.Windows.Forms.TextBox tbUpdateVersion;
        private System.Windows.Forms.Label lblUpdateVersion;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblInstallationPath;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnStartAutoUpdate;
        private System.Windows.Forms.TextBox tbInstallationDirectory;
        private System.Windows.Forms.Button btnChooseInstallationDirectory;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panWorkflow;
        private System.Windows.Forms.RadioButton rdbDbUserDefinedBackupPath;
        private System.Windows.Forms.RadioButton rdbDbDefaultBackupPath;
        private System.Windows.Forms.GroupBox grpCaptureThisData;
        private System.Windows.Forms.TableLayoutPanel tlpStorage;
        private System.Windows.Forms.TableLayoutPanel tlpDatabaseBackup;
        private System.Windows.Forms.CheckBox chkMigrateExportedDocuments;
        #endregion
    }
}
