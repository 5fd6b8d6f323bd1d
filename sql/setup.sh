#!/usr/bin/env bash
# Starts MariaDB on this machine (if it is not running), creates the database `trackcontrol`
# and its user tc/tc, and loads every sql/*.sql file in name order.
set -eu
cd "$(dirname "$0")"
if ! mysqladmin ping --silent 2>/dev/null; then
  (service mariadb start || service mysql start || (mysqld_safe --user=mysql >/dev/null 2>&1 &)) >/dev/null 2>&1 || true
  for i in $(seq 1 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
mysql -uroot <<SQL
DROP DATABASE IF EXISTS trackcontrol;
CREATE DATABASE trackcontrol CHARACTER SET utf8mb4;
-- MySql.Data 6.9.12 reads SHOW COLLATION ids as numbers and knows no 'utf8mb3' charset.
SET GLOBAL old_mode = 'UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS';
-- The event OnTransferBufferEvent (sql/10_datamanager.sql) moves the data manager's buffer every few seconds.
SET GLOBAL event_scheduler = ON;
CREATE USER IF NOT EXISTS 'tc'@'localhost' IDENTIFIED VIA mysql_native_password USING PASSWORD('tc');
CREATE USER IF NOT EXISTS 'tc'@'127.0.0.1' IDENTIFIED VIA mysql_native_password USING PASSWORD('tc');
GRANT ALL PRIVILEGES ON *.* TO 'tc'@'localhost';
GRANT ALL PRIVILEGES ON *.* TO 'tc'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
for f in *.sql; do [ -e "$f" ] && mysql -uroot trackcontrol < "$f"; done
echo "database trackcontrol loaded"
