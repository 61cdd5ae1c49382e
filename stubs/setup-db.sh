#!/bin/bash
# Stand-in for SQL Server (see README): starts PostgreSQL and the TDS stand-in (stubs/SqlServer)
# if they are not running, and makes the MAT and BLG databases with the schema that ships in
# src/Database/schema.sql. Settings, all optional:
#   LANRAREN_SQL_PORT (14330)  LANRAREN_DB_USER (lanraren)  LANRAREN_DB_PASSWORD (lanraren)
#   LANRAREN_DB_MAT (MAT)      LANRAREN_DB_BLG (BLG)
# The PostgreSQL role's password is the registry password with the suffix that
# CommonUtils.GetConStringMatBlg appends to it.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${LANRAREN_SQL_PORT:-14330}"
user="${LANRAREN_DB_USER:-lanraren}"
password="${LANRAREN_DB_PASSWORD:-lanraren}PASSWORD_SUFFIX_PLACEHOLDER"

if ! pg_lsclusters -h | awk '{print $4}' | grep -q online; then
  pg_ctlcluster "$(ls /etc/postgresql | sort -n | tail -1)" main start
fi
psql_su() { su postgres -c "psql -v ON_ERROR_STOP=1 -q $*"; }
psql_su "-c \"DO \\\$\\\$ BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = '$user') THEN CREATE ROLE $user LOGIN; END IF; END \\\$\\\$; ALTER ROLE $user PASSWORD '$password';\""

dll="$here/SqlServer/bin/stand-in/SqlServer.dll"
[ -f "$dll" ] || dotnet build "$here/SqlServer" -o "$here/SqlServer/bin/stand-in" -v q -nologo >/dev/null

for db in "${LANRAREN_DB_MAT:-MAT}" "${LANRAREN_DB_BLG:-BLG}"; do
  if ! su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = '$db'\"" | grep -q 1; then
    psql_su "-c 'CREATE DATABASE \"$db\" OWNER $user'"
    psql_su "-d $db -c 'CREATE SCHEMA dbo AUTHORIZATION $user' -f $here/SqlServer/prelude.sql"
    psql_su "-c \"ALTER DATABASE \\\"$db\\\" SET search_path = dbo, pg_catalog, public\" -c \"ALTER DATABASE \\\"$db\\\" SET DateStyle = 'ISO, DMY'\""
    dotnet "$dll" apply "$here/../src/Database/schema.sql" --database "$db" --user "$user" --password "$password"
  fi
done

if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  nohup dotnet "$dll" --port "$port" >/tmp/lanraren-sqlserver.log 2>&1 &
  for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
fi
