/*
 * Exception raised by the update steps, usually wrapping the underlying failure as its inner
 * exception.
 */
using System;

namespace valreza.UpdateMigrationAndBackupTool {
    public class AutoUpdaterException : Exception {
        public AutoUpdaterException(string message) : base(message) { }
        public AutoUpdaterException(string message, Exception innerException) : base(message, innerException) { }
    }
}
