// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.Common and .Smo): the
// real library needs a running SQL Server, which cannot run here. It works on the SQLite stand-in
// server of valreza.Data: a server is a folder, a database the file "<name>.db" in it, and the
// server's default backup folder is "Backup" in the server folder.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.SqlServer.Management.Common;
using valreza.Data;

namespace Microsoft.SqlServer.Management.Common {
    public class ServerConnection {
        public string ServerInstance { get; }

        public ServerConnection(string serverInstance) {
            ServerInstance = serverInstance;
        }

        /// <summary>
        /// The stand-in server has no logins, so the login and password are not checked.
        /// </summary>
        public ServerConnection(string serverInstance, string login, string password) : this(serverInstance) { }
    }
}

namespace Microsoft.SqlServer.Management.Smo {
    public enum BackupActionType { Database }

    public enum DeviceType { File }

    public class Server {
        public string Folder { get; }
        public DatabaseCollection Databases { get; }

        public Server(ServerConnection connection) {
            Folder = connection.ServerInstance;
            Databases = new DatabaseCollection(this);
        }
    }

    public class DatabaseCollection {
        private readonly Server _server;

        public DatabaseCollection(Server server) => _server = server;

        /// <summary>
        /// Null when the server has no such database.
        /// </summary>
        public Database this[string name] {
            get {
                var file = DBConnection.GetDatabaseFile(_server.Folder, name);
                return File.Exists(file) ? new Database(file) : null;
            }
        }
    }

    public class Database {
        public string File { get; }

        public Database(string file) => File = file;
    }

    public class BackupDeviceList : List<string> {
        public void AddDevice(string name, DeviceType deviceType) => Add(name);
    }

    public class Backup {
        public BackupActionType Action { get; set; }
        public string Database { get; set; }
        public bool Initialize { get; set; }
        public BackupDeviceList Devices { get; } = new BackupDeviceList();

        /// <summary>
        /// Writes a copy of the database to each device, overwriting only when Initialize is set. A
        /// bare file name goes into the server's default backup folder. Fails, as SQL Server would,
        /// when the database or the target folder is missing.
        /// </summary>
        public void SqlBackup(Server server) {
            var database = server.Databases[Database] ?? throw new InvalidOperationException("Database '" + Database + "' does not exist.");
            foreach(var device in Devices) {
                var target = device.IndexOfAny(new[] { '/', '\\' }) < 0 ? Path.Combine(server.Folder, "Backup", device) : device;
                var targetFolder = Path.GetDirectoryName(target.Replace('\\', '/'));
                if(!Directory.Exists(targetFolder)) {
                    throw new IOException("Cannot open backup device '" + target + "'. The system cannot find the path specified.");
                }
                System.IO.File.Copy(database.File, target, Initialize);
            }
        }
    }
}
