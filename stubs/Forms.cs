// Stand-in for the maker's forms library (valreza.AF.Presentation.Forms).
using System;
using System.Windows.Forms;
using valreza.AF.Common.Logging;

namespace valreza.AF.Presentation.Forms {
    public class FormBase : Form {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FormBase));

        /// <summary>
        /// Logs the exception and shows its message in an error box.
        /// </summary>
        protected void HandleException(Exception exception) {
            _log.Error(exception.Message, exception);
            MessageBoxAdapter.Show(exception.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
    }

    public static class MessageBoxAdapter {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options) =>
            MessageBox.Show(text, caption, buttons, icon, defaultButton, options);
    }
}
