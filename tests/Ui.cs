// Test helper: runs the tool's forms on a UI thread with a message loop, as Application.Run does for
// the program, and acts on them as a user would: clicks, answers message boxes, chooses folders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace valreza.UpdateMigrationAndBackupTool.Tests {
    public static class Ui {
        private static readonly Control UiThread = StartUiThread();

        private static Control StartUiThread() {
            Control control = null;
            using var ready = new ManualResetEventSlim();
            var thread = new Thread(() => {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return control;
        }

        /// <summary>Creates the tool's main window on the UI thread and shows it.</summary>
        public static AutoUpdater OpenAutoUpdater() => (AutoUpdater)UiThread.Invoke(new Func<AutoUpdater>(() => {
            var form = new AutoUpdater();
            form.Show();
            return form;
        }));

        public static T Call<T>(Control control, Func<T> func) => (T)control.Invoke(func);

        public static void Call(Control control, Action action) => control.Invoke(action);

        /// <summary>Starts the action without waiting for it, as a click that opens a modal dialog
        /// returns only when the dialog is closed.</summary>
        public static void Click(Form form, string buttonName) =>
            form.BeginInvoke(new Action(() => Find<Button>(form, buttonName).PerformClick()));

        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        public static void WaitUntil(Control control, Func<bool> condition) {
            if(!WaitFor(() => Call(control, condition), 60)) {
                throw new TimeoutException("The form did not reach the expected state.");
            }
        }

        public static Form WaitForForm(Func<Form, bool> match) {
            Form form = null;
            if(!WaitFor(() => (form = OpenForms().FirstOrDefault(open => open.Visible && match(open))) != null, 60)) {
                throw new TimeoutException("No such window opened.");
            }
            return form;
        }

        /// <summary>Waits for the next message box, answers it and returns its text.</summary>
        public static string AnswerMessageBox(DialogResult answer) {
            var box = WaitForForm(IsMessageBox);
            var text = Call(box, () => (string)box.GetType().GetProperty("UIAMessage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
            Call(box, () => box.DialogResult = answer);
            WaitGone(box);
            return text;
        }

        /// <summary>Answers every message box that opens until none follows, and returns their texts.</summary>
        public static List<string> AnswerMessageBoxes() {
            var texts = new List<string> { AnswerMessageBox(DialogResult.OK) };
            while(WaitFor(() => OpenForms().Any(IsMessageBox), 2)) {
                texts.Add(AnswerMessageBox(DialogResult.OK));
            }
            return texts;
        }

        /// <summary>Chooses the folder in the next folder dialog and confirms it; null cancels.</summary>
        public static void ChooseFolder(string path) {
            var dialog = WaitForForm(form => All(form).OfType<TreeView>().Any());
            Call(dialog, () => {
                if(path != null) {
                    // As if the folder were picked in the dialog's tree.
                    var tree = All(dialog).OfType<TreeView>().Single();
                    var folderBrowserDialog = (FolderBrowserDialog)tree.GetType().GetField("parentDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
                    folderBrowserDialog.SelectedPath = path;
                }
                All(dialog).OfType<Button>().Single(button => button.Text == (path != null ? "OK" : "Cancel")).PerformClick();
            });
            WaitGone(dialog);
        }

        private static bool IsMessageBox(Form form) => form.Visible && form.GetType().Name == "MessageBoxForm";

        public static bool WaitGone(Form form) => WaitFor(() => !OpenForms().Contains(form), 30);

        private static bool WaitFor(Func<bool> condition, int seconds) {
            var deadline = DateTime.Now.AddSeconds(seconds);
            while(!condition()) {
                if(DateTime.Now > deadline) {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }

        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));

        private static List<Form> OpenForms() {
            while(true) {
                try {
                    return Application.OpenForms.Cast<Form>().ToList();
                } catch(InvalidOperationException) {
                    // The collection changed while being read; read it again.
                }
            }
        }
    }
}
