/*
 * Holds the options read by the update steps: paths, the connection string, backup switches and
 * the values passed to the field migrator.
 */
namespace valreza.UpdateMigrationAndBackupTool {
    public class AutoUpdateSettings {
        public string InstallationPath { get; set; }
        public string ConnectionString { get; set; }
        public bool DoDatabaseBackup { get; set; } = true;
        /// <summary>
        /// When this is false, DatabaseBackupPath may name a directory or a full backup file path
        /// with extension.
        /// </summary>
        public bool DatabaseUseDefaultBackupPath { get; set; } = true;
        public string DatabaseBackupPath { get; set; }
        public bool DoStorageBackup { get; set; } = true;
        public string StoragePath { get; set; }
        public string StorageBackupPath { get; set; }
        public string Port { get; set; }
        public string Workflow { get; set; }
        public bool DoFieldMigration { get; set; }
        public bool MigrateExportedDocuments { get; set; }
    }
}
