#!/bin/bash
# Starts Lanraren here, with its arguments: bash run.sh TPRNIII
# Starts PostgreSQL, the SQL Server stand-in and CUPS when they are not running (stubs/), writes
# the two registry keys that Program reads into Mono's registry of this user, and runs the
# program under Mono in a run folder. Under Mono each C:\... path of the program is one name in
# that folder; the start needs the service folder, the folder named C:\1XSERVIS. Settings
# (environment, all optional): those of stubs/setup-db.sh, and LANRAREN_RUN_DIR (default ./run).
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
bash "$root/stubs/setup-db.sh" >/dev/null
bash "$root/stubs/setup-printer.sh"
exe="$root/bin/Debug/net48/Lanraren.exe"
[ -f "$exe" ] || dotnet build "$root/Lanraren.csproj" -v q -nologo >/dev/null

write_key() {
  local dir="$HOME/.mono/registry/CurrentUser/software/$1/xprog/params"
  shift
  mkdir -p "$dir"
  { echo "<values>"
    while [ $# -gt 0 ]; do printf '<value name="%s" type="string">%s</value>\n' "$1" "$2"; shift 2; done
    echo "</values>"; } > "$dir/values.xml"
}
host="127.0.0.1,${LANRAREN_SQL_PORT:-14330}"
user="${LANRAREN_DB_USER:-lanraren}"
password="${LANRAREN_DB_PASSWORD:-lanraren}"
write_key ri.pos_mat database "${LANRAREN_DB_MAT:-MAT}" user "$user" password "$password" host "$host"
write_key pc-shift_dg database "${LANRAREN_DB_BLG:-BLG}" user "$user" password "$password" host "$host"

run="${LANRAREN_RUN_DIR:-$root/run}"
mkdir -p "$run/C:\1XSERVIS"
cd "$run"
export PATH="$root/stubs/bin:$PATH" LANG=hr_HR.UTF-8
exec mono "$exe" "$@"
