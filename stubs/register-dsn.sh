#!/usr/bin/env bash
# Stand-in for the ODBC administrator of Windows, which is not here: registers a user DSN the
# way it does, in unixODBC's ~/.odbc.ini and in the registry key that the program lists
# (Mono keeps that registry under ~/.mono/registry).
# Usage: stubs/register-dsn.sh NAME /path/to/database.db   (driver SQLite3 from libsqliteodbc)
set -euo pipefail
name="$1"
database="$2"
driver="${3:-SQLite3}"
touch ~/.odbc.ini
if ! grep -qxF "[$name]" ~/.odbc.ini; then
  printf '[%s]\nDriver=%s\nDatabase=%s\n\n' "$name" "$driver" "$database" >> ~/.odbc.ini
fi
echo "Microsoft.Win32.Registry.CurrentUser.CreateSubKey(\"Software\\\\ODBC\\\\ODBC.INI\\\\ODBC Data Sources\").SetValue(\"$name\", \"$driver\");" | csharp > /dev/null
