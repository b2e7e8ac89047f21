#!/bin/bash
# Prepares the local MariaDB for 관로매니저: starts the server when it is not running, gives root the
# program's password (the AdminPwd key of XML/Config/Network.xml) for TCP logins from 127.0.0.1
# while keeping unix_socket for the local admin, and creates the admin database Sicasmaster from
# Sicasmaster.sql when missing.
# Safe to run again. Run as the system root (right after `apt-get install mariadb-server` works).
set -e
cd "$(dirname "$0")"
DB_PASSWORD="DB_PASSWORD"

if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null
fi
for i in $(seq 1 30); do
    mysqladmin ping >/dev/null 2>&1 && break
    sleep 1
done

if ! mysql -h 127.0.0.1 -P 3306 -u root -p"$DB_PASSWORD" -e "SELECT 1" >/dev/null 2>&1; then
    mysql -u root -e "ALTER USER 'root'@'localhost' IDENTIFIED VIA mysql_native_password USING PASSWORD('$DB_PASSWORD') OR unix_socket; FLUSH PRIVILEGES;"
fi

if [ -z "$(mysql -h 127.0.0.1 -u root -p"$DB_PASSWORD" -N -e "SHOW DATABASES LIKE 'Sicasmaster'")" ]; then
    mysql -h 127.0.0.1 -u root -p"$DB_PASSWORD" < Sicasmaster.sql
fi
