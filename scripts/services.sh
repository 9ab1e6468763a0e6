#!/usr/bin/env bash
# Starts what the program and its tests need, each only when it is not running yet:
#  1. a local PostgreSQL (Debian's postgresql, installed with apt-get when missing), with its own
#     data folder and port, and a login role for the program's SQL authentication user;
#  2. the SQL Server stand-in (stubs/SqlServer), which speaks TDS and hands the data to PostgreSQL.
# Then waits until the stand-in accepts connections. Run it as root; running it again is harmless.
# Settings (environment, with defaults):
#   SQLSERVER_PORT=1433            the stand-in's port on 127.0.0.1 (connect with "127.0.0.1,1433")
#   SQLSERVER_USER=sa              SQL authentication login of the program and tests
#   SQLSERVER_PASSWORD=Fine-sa-1   its password
#   SQLSERVER_PGPORT=55432         the local PostgreSQL's port
#   SQLSERVER_STATE=/tmp/sqlserver-standin   PostgreSQL's data, the stand-in's build, logs, backups
#   SQLSERVER_BACKUP_DIR=$SQLSERVER_STATE/backup   where BACKUP .. TO DISK = '<name>.bak' goes
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
export SQLSERVER_PORT=${SQLSERVER_PORT:-1433}
export SQLSERVER_PGPORT=${SQLSERVER_PGPORT:-55432}
user=${SQLSERVER_USER:-sa}
password=${SQLSERVER_PASSWORD:-Fine-sa-1}
state=${SQLSERVER_STATE:-/tmp/sqlserver-standin}
export SQLSERVER_BACKUP_DIR=${SQLSERVER_BACKUP_DIR:-$state/backup}
pgdata=$state/pgdata

accepts() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

# 1. PostgreSQL
if ! ls /usr/lib/postgresql/*/bin/pg_ctl >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends postgresql >/dev/null
fi
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
export SQLSERVER_PGBIN=$pgbin
mkdir -p "$state" "$SQLSERVER_BACKUP_DIR"
chmod 755 "$state"
if [ ! -s "$pgdata/PG_VERSION" ]; then
  rm -rf "$pgdata"; install -d -o postgres -g postgres -m 700 "$pgdata"
  runuser -u postgres -- "$pgbin/initdb" -D "$pgdata" -U postgres --auth-local=trust --auth-host=scram-sha-256 \
    -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! runuser -u postgres -- "$pgbin/pg_ctl" -D "$pgdata" status >/dev/null 2>&1; then
  runuser -u postgres -- "$pgbin/pg_ctl" -D "$pgdata" -l "$pgdata/server.log" -w -t 60 \
    -o "-p $SQLSERVER_PGPORT -c listen_addresses=127.0.0.1 -k /tmp -c fsync=off -c max_connections=300" start >/dev/null
fi
sql() { runuser -u postgres -- "$pgbin/psql" -h /tmp -p "$SQLSERVER_PGPORT" -U postgres -d postgres -v ON_ERROR_STOP=1 -qtA "$@"; }
# The login is a PostgreSQL role; like sa it may create, drop, back up and restore databases.
sql -v u="$user" -v p="$password" <<'SQL'
select format('create role %I login superuser', :'u') where not exists (select from pg_roles where rolname = :'u') \gexec
select format('alter role %I password %L', :'u', :'p') \gexec
SQL

# 2. The SQL Server stand-in
if ! accepts "$SQLSERVER_PORT"; then
  dotnet build "$root/stubs/SqlServer/SqlServer.csproj" -c Release -o "$state/bin" -v q -nologo >"$state/build.log" 2>&1 \
    || { cat "$state/build.log"; exit 1; }
  setsid nohup dotnet "$state/bin/SqlServer.dll" >>"$state/sqlserver.log" 2>&1 </dev/null &
  for _ in $(seq 1 120); do
    accepts "$SQLSERVER_PORT" && break
    sleep 0.5
  done
  accepts "$SQLSERVER_PORT" || { echo "The SQL Server stand-in did not start; see $state/sqlserver.log" >&2; exit 1; }
fi
echo "SQL Server stand-in: 127.0.0.1,$SQLSERVER_PORT (user $user), PostgreSQL on 127.0.0.1:$SQLSERVER_PGPORT, log $state/sqlserver.log"

# 3. A printer: Mono prints (and previews) through CUPS; the cups-pdf queue "PDF" is the default printer
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpstat -d 2>/dev/null | grep -q ': PDF$' || lpadmin -d PDF

# 4. A mail server: Postfix on 127.0.0.1:25 delivers every mail for the domain fine.test (any user) to /var/mail/root
postconf -e 'mydestination = fine.test, localhost, $myhostname' "luser_relay = root" "local_recipient_maps ="
postfix status >/dev/null 2>&1 && postfix reload >/dev/null 2>&1 || postfix start >/dev/null 2>&1
