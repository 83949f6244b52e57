// Stand-in for the maker's update library (valreza.Update.Downloader.Services), and through it for
// the product's update server, its Windows services and its database updater, none of which can run
// here:
// - an installation is a folder with LearningTool.exe (a blank placeholder), Version.txt beside it
//   and LearningTool.exe.config holding the connection string;
// - the update server is the folder named by the environment variable UPDATE_SERVER_PATH, one zip a
//   package, named by its version (e.g. 5.0.1.zip);
// - the services are the lines "ServiceName;DisplayName;State" of the installation's services.txt;
// - the database updater writes the installation's version into the table DatabaseVersion.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Ionic.Zip;
using valreza.Data;

namespace valreza.Update.Downloader.Services {
    public class InstalledApplication {
        public string FullApplicationPath { get; set; }
        public Version Version { get; set; }
        public string VersionString { get; set; }
        public int Priority { get; set; }
    }

    public class AvailablePackage {
        public Version Version { get; set; }
        public string VersionString { get; set; }
        /// <summary>
        /// The package's zip on the update server.
        /// </summary>
        public string PackagePath { get; set; }
    }

    public class AvailablePackages {
        public List<AvailablePackage> Packages { get; set; } = new List<AvailablePackage>();
    }

    public class ValrezaService {
        public string ServiceName { get; set; }
        public string DisplayName { get; set; }
        public string State { get; set; }
    }

    public class UpdateCheck {
        private const string ApplicationFileName = "LearningTool.exe";
        private readonly string _installationPath;

        public static string ValrezaRootDirectory { get; set; }

        private static string DownloadDirectory => Path.Combine(ValrezaRootDirectory, "Updates");

        private static string ServicesFile => Path.Combine(ValrezaRootDirectory, "services.txt");

        public UpdateCheck(string installationPath) {
            _installationPath = installationPath;
        }

        /// <summary>
        /// The connection string in the installation's LearningTool.exe.config, null when there is
        /// none.
        /// </summary>
        public string GetConnectionString() {
            var configFile = Path.Combine(_installationPath, ApplicationFileName + ".config");
            if(!File.Exists(configFile)) {
                return null;
            }
            return XDocument.Load(configFile).Root?.Element("connectionStrings")?.Element("add")?.Attribute("connectionString")?.Value;
        }

        /// <summary>
        /// One installation for each LearningTool.exe in the folder or below it; the one nearest the
        /// folder has the highest priority.
        /// </summary>
        public static List<InstalledApplication> LoadInstalledApplications(string path) {
            var rootDepth = Path.GetFullPath(path).Split(Path.DirectorySeparatorChar).Length;
            return Directory.GetFiles(path, ApplicationFileName, SearchOption.AllDirectories).Select(applicationFile => {
                var versionString = File.ReadAllText(Path.Combine(Path.GetDirectoryName(applicationFile), "Version.txt")).Trim();
                return new InstalledApplication {
                    FullApplicationPath = applicationFile,
                    Version = Version.Parse(versionString),
                    VersionString = versionString,
                    Priority = rootDepth - Path.GetFullPath(applicationFile).Split(Path.DirectorySeparatorChar).Length
                };
            }).ToList();
        }

        /// <summary>
        /// Every zip on the update server whose name is a version.
        /// </summary>
        public static AvailablePackages LoadAvailablePackages() {
            var updateServerPath = Environment.GetEnvironmentVariable("UPDATE_SERVER_PATH");
            if(string.IsNullOrEmpty(updateServerPath)) {
                throw new InvalidOperationException("Es ist kein Update-Server eingerichtet (UPDATE_SERVER_PATH).");
            }
            var packages = new AvailablePackages();
            foreach(var packageFile in Directory.GetFiles(updateServerPath, "*.zip")) {
                var versionString = Path.GetFileNameWithoutExtension(packageFile);
                if(Version.TryParse(versionString, out var version)) {
                    packages.Packages.Add(new AvailablePackage { Version = version, VersionString = versionString, PackagePath = packageFile });
                }
            }
            return packages;
        }

        /// <summary>
        /// Copies the package from the update server into the download folder and returns its path.
        /// </summary>
        public static string DownloadUpdate(AvailablePackage package, Action<int> progress) {
            Directory.CreateDirectory(DownloadDirectory);
            var downloadedFile = Path.Combine(DownloadDirectory, Path.GetFileName(package.PackagePath));
            File.Copy(package.PackagePath, downloadedFile, true);
            progress?.Invoke(100);
            return downloadedFile;
        }

        /// <summary>
        /// Extracts the package over the root directory, overwriting; an IO error is tried again up
        /// to three times in all.
        /// </summary>
        public static void UnzipWithRetryToRootDirectory(string packagePath) {
            for(var attempt = 1; ; attempt++) {
                try {
                    using(var zip = ZipFile.Read(packagePath)) {
                        zip.ExtractAll(ValrezaRootDirectory, ExtractExistingFileAction.OverwriteSilently);
                    }
                    return;
                } catch(IOException) when(attempt < 3) {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Throws unless the installation in the root directory has the version.
        /// </summary>
        public static void CheckAppVersion(Version version) {
            var installedVersion = GetRootApplication().Version;
            if(installedVersion != version) {
                throw new InvalidOperationException("Die installierte Version " + installedVersion + " entspricht nicht der Version des Updates " + version + ".");
            }
        }

        /// <summary>
        /// The database updater: writes the installation's version into the database.
        /// </summary>
        public static void RunUpdater(string connectionString) {
            var version = GetRootApplication().VersionString;
            ExecuteOnDatabase(connectionString, connection => {
                using(var delete = Statics.GetCommand("DELETE FROM [DatabaseVersion]", connection)) {
                    delete.ExecuteNonQuery();
                }
                using(var insert = Statics.GetCommand("INSERT INTO [DatabaseVersion] ([Version]) VALUES (@version)", connection)) {
                    var parameter = insert.CreateParameter();
                    parameter.ParameterName = "@version";
                    parameter.Value = version;
                    insert.Parameters.Add(parameter);
                    insert.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// Throws unless the database holds the version.
        /// </summary>
        public static void CheckDBVersion(string connectionString, Version version) {
            ExecuteOnDatabase(connectionString, connection => {
                using(var select = Statics.GetCommand("SELECT [Version] FROM [DatabaseVersion]", connection)) {
                    var databaseVersion = select.ExecuteScalar() as string;
                    if(databaseVersion == null || Version.Parse(databaseVersion) != version) {
                        throw new InvalidOperationException("Die Datenbank hat die Version " + databaseVersion + ", erwartet wurde " + version + ".");
                    }
                }
            });
        }

        public static void ClearDownloadedUpdates() {
            if(!Directory.Exists(DownloadDirectory)) {
                return;
            }
            foreach(var file in Directory.GetFiles(DownloadDirectory)) {
                File.Delete(file);
            }
            foreach(var directory in Directory.GetDirectories(DownloadDirectory)) {
                Directory.Delete(directory, true);
            }
        }

        /// <summary>
        /// The flag of the service calls is not used by the stand-in.
        /// </summary>
        public static List<ValrezaService> GetValrezaServices(bool interactive) =>
            File.ReadAllLines(ServicesFile).Where(line => line.Trim().Length > 0).Select(line => line.Split(';')).Select(fields => new ValrezaService {
                ServiceName = fields[0],
                DisplayName = fields[1],
                State = fields[2]
            }).ToList();

        public static void StopServices(bool interactive) => SetServiceStates(service => true, "Stopped");

        public static void StartServices(bool interactive) => SetServiceStates(service => true, "Running");

        public static void StartService(ValrezaService service) => SetServiceStates(entry => entry.ServiceName == service.ServiceName, "Running");

        /// <summary>
        /// Ends the running processes of those names; failures are ignored.
        /// </summary>
        public static void TryProcessKill(bool interactive, string[] processNames) {
            foreach(var process in processNames.SelectMany(Process.GetProcessesByName)) {
                try {
                    process.Kill();
                } catch(Exception) {
                    // Already ended or not ours to end.
                }
            }
        }

        private static void SetServiceStates(Func<ValrezaService, bool> selected, string state) {
            var services = GetValrezaServices(false);
            foreach(var service in services.Where(selected)) {
                service.State = state;
            }
            File.WriteAllLines(ServicesFile, services.Select(service => service.ServiceName + ";" + service.DisplayName + ";" + service.State));
        }

        private static InstalledApplication GetRootApplication() =>
            LoadInstalledApplications(ValrezaRootDirectory).OrderByDescending(application => application.Priority).First();

        private static void ExecuteOnDatabase(string connectionString, Action<System.Data.IDbConnection> action) {
            var dbConnection = new DBConnectionFactory().Setup(connectionString).Create();
            dbConnection.Open();
            using(var connection = dbConnection.Connection) {
                action(connection);
            }
        }
    }
}
