#!/bin/bash
# Starts a MariaDB of its own on 127.0.0.1:3306 (data in $1, default /tmp/cyriza-db), loads db/schema.sql
# and makes the user the settings file lt_wms_Comm.dll connects as (cyriza/cyriza).
set -e
DATA=${1:-/tmp/cyriza-db}
HERE=$(cd "$(dirname "$0")" && pwd)
SOCK=$DATA/mysqld.sock
if [ ! -d "$DATA/mysql" ]; then
  mkdir -p "$DATA"
  mariadb-install-db --user=root --datadir="$DATA" --auth-root-authentication-method=socket >/dev/null
fi
mariadbd --user=root --datadir="$DATA" --socket="$SOCK" --port=3306 --bind-address=127.0.0.1 \
  --lower_case_table_names=1 --sql_mode=NO_ENGINE_SUBSTITUTION --character-set-server=utf8mb4 \
  --pid-file="$DATA/mysqld.pid" --log-error="$DATA/error.log" &
for i in $(seq 60); do mariadb --socket="$SOCK" -uroot -e "select 1" >/dev/null 2>&1 && break; sleep 1; done
mariadb --socket="$SOCK" -uroot -e "DROP DATABASE IF EXISTS cyriza"
mariadb --socket="$SOCK" -uroot < "$HERE/schema.sql"
mariadb --socket="$SOCK" -uroot -e "CREATE USER IF NOT EXISTS 'cyriza'@'localhost' IDENTIFIED BY 'cyriza'; CREATE USER IF NOT EXISTS 'cyriza'@'127.0.0.1' IDENTIFIED BY 'cyriza'; GRANT ALL ON cyriza.* TO 'cyriza'@'localhost'; GRANT ALL ON cyriza.* TO 'cyriza'@'127.0.0.1'; FLUSH PRIVILEGES;"
