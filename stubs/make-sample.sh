#!/usr/bin/env bash
# Makes a sample to run the tool on, each part a stand-in of the product being updated:
#   DIR/installation  an installation at version 4.10.0 (blank LearningTool.exe, Version.txt,
#                     LearningTool.exe.config, services.txt, and the product's two tools in Server/:
#                     scripts that append the arguments they got to DIR/installation/tools.log)
#   DIR/sqlserver     the stand-in SQL Server: the database Docs.db and the default backup folder
#   DIR/storage       the storage folder, with a few documents
#   DIR/updates       the stand-in update server, with the package 5.0.1.zip
# Usage: stubs/make-sample.sh DIR
set -euo pipefail
[ $# -eq 1 ] || { echo "usage: $0 DIR" >&2; exit 2; }
mkdir -p "$1"
dir=$(cd "$1" && pwd)
installation=$dir/installation

mkdir -p "$installation/Server" "$dir/sqlserver/Backup" "$dir/storage/2026" "$dir/updates"
: > "$installation/LearningTool.exe"
echo 4.10.0 > "$installation/Version.txt"
cat > "$installation/LearningTool.exe.config" <<CONFIG
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <connectionStrings>
    <add name="Docs" connectionString="Data Source=$dir/sqlserver;Initial Catalog=Docs;Integrated Security=True" />
  </connectionStrings>
</configuration>
CONFIG
printf '%s\n' "valreza.Supervisor;VALREZA Supervisor;Running" "valreza.CaptureService;VALREZA Capture Service;Running" > "$installation/services.txt"
for tool in valreza.FieldMigrator valreza.MasterDataSyncConsole; do
    cat > "$installation/Server/$tool.exe" <<TOOL
#!/bin/sh
# Stand-in of the product's tool $tool: logs the arguments it got.
echo "$tool \$*" >> "$installation/tools.log"
TOOL
    chmod +x "$installation/Server/$tool.exe"
done

echo "Rechnung 1" > "$dir/storage/2026/invoice-1.txt"
echo "Rechnung 2" > "$dir/storage/2026/invoice-2.txt"
echo "Lieferschein 1" > "$dir/storage/delivery-note-1.txt"

rm -f "$dir/sqlserver/Docs.db"
sqlite3 "$dir/sqlserver/Docs.db" <<SQL
CREATE TABLE Workflows (Name TEXT, Storage TEXT);
INSERT INTO Workflows VALUES ('Eingang', '$dir/storage');
CREATE TABLE MaintenanceEntry (Id INTEGER PRIMARY KEY, Active INTEGER);
INSERT INTO MaintenanceEntry (Active) VALUES (1);
CREATE TABLE DatabaseVersion (Version TEXT);
INSERT INTO DatabaseVersion VALUES ('4.10.0');
SQL

package=$(mktemp -d)
: > "$package/LearningTool.exe"
echo 5.0.1 > "$package/Version.txt"
rm -f "$dir/updates/5.0.1.zip"
(cd "$package" && zip -q "$dir/updates/5.0.1.zip" LearningTool.exe Version.txt)
rm -rf "$package"
echo "Sample in $dir: choose $installation in the tool, with UPDATE_SERVER_PATH=$dir/updates"
