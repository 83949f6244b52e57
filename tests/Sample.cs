// Test helper: a fresh sample made by stubs/make-sample.sh in a folder of its own, with the update
// server pointed at it.
using System;
using System.Diagnostics;
using System.IO;

namespace valreza.UpdateMigrationAndBackupTool.Tests {
    public sealed class Sample : IDisposable {
        /// <summary>
        /// A GUID in N format gives each instance its own folder under the temp path, so samples of
        /// different tests don't share files.
        /// </summary>
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "sample-" + Guid.NewGuid().ToString("N"));
        public string Installation => Path.Combine(Root, "installation");
        public string Storage => Path.Combine(Root, "storage");
        public string Updates => Path.Combine(Root, "updates");
        public string Database => Path.Combine(Root, "sqlserver", "Docs.db");
        public string ConnectionString => "Data Source=" + Root + "/sqlserver;Initial Catalog=Docs;Integrated Security=True";

        public Sample() {
            var repository = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binaries' folder until it reaches the folder holding the
            // script; TrimEnd matters because BaseDirectory ends with a slash, and
            // GetDirectoryName of a/b/ returns a/b, which would never move up.
            while(!File.Exists(Path.Combine(repository, "stubs", "make-sample.sh"))) {
                repository = Path.GetDirectoryName(repository.TrimEnd('/'));
            }
            Run("bash", $"\"{repository}/stubs/make-sample.sh\" \"{Root}\"");
            // Environment variables are process-wide, so the update server path points at the most
            // recently created sample.
            Environment.SetEnvironmentVariable("UPDATE_SERVER_PATH", Updates);
        }

        /// <summary>
        /// Deletes the whole sample recursively, including anything a test added to it.
        /// </summary>
        public void Dispose() => Directory.Delete(Root, true);

        /// <summary>Runs SQL on the sample's database and returns what it prints.</summary>
        public string Sql(string sql) => Run("sqlite3", $"\"{Database}\" \"{sql}\"").Trim();

        public string Read(string relativePath) => File.ReadAllText(Path.Combine(Root, relativePath)).Trim();

        public void Write(string relativePath, string text) => File.WriteAllText(Path.Combine(Root, relativePath), text);

        /// <summary>
        /// Throws with the process's standard error when the exit code is nonzero, so a failing
        /// script, cp or sqlite3 call stops the test at once.
        /// </summary>
        public static string Run(string fileName, string arguments) {
            var startInfo = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using var process = Process.Start(startInfo);
            var output = process.StandardOutput.ReadToEnd();
            var error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            if(process.ExitCode != 0) {
                throw new InvalidOperationException(fileName + " failed: " + error);
            }
            return output;
        }
    }
}
