#!/usr/bin/env bash
# Run as root: installs what SisPon and its tests need, starts PostgreSQL, MariaDB (the licence
# database stand-in) and CUPS, and loads both schemas. Running it again does no harm.
set -euo pipefail
cd "$(dirname "$0")"

pacotes="mono-devel libgdiplus xvfb xauth postgresql mariadb-server cups cups-bsd"
faltam=""
for p in $pacotes; do
    dpkg -s "$p" >/dev/null 2>&1 || faltam="$faltam $p"
done
if [ -n "$faltam" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $faltam >/dev/null
fi

service postgresql start
service mariadb start
service cups start

# PostgreSQL: the program's database.
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'sispon'\"" | grep -q 1 ||
    su postgres -c "psql -qc \"CREATE ROLE sispon LOGIN PASSWORD 'sispon'\""
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = 'sispon'\"" | grep -q 1 ||
    su postgres -c "createdb -O sispon sispon"
su postgres -c "psql -qc \"ALTER DATABASE sispon SET DateStyle = 'ISO, DMY'\""
PGPASSWORD=sispon PGOPTIONS=--client-min-messages=warning psql -q -h localhost -U sispon -d sispon -f db/sispon.sql

# MariaDB: the licence database stand-in, with no key in it.
mysql -e "CREATE DATABASE IF NOT EXISTS app_licencas;
    CREATE USER IF NOT EXISTS 'app_user'@'localhost' IDENTIFIED BY 'licencas';
    GRANT ALL ON app_licencas.* TO 'app_user'@'localhost';"
mysql app_licencas < stubs/licencas.sql

# CUPS: the printer is a queue, SisPon, that takes the jobs and discards them.
grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || {
    echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
    service cups restart
}
lpadmin -p SisPon -E -v file:///dev/null
lpadmin -d SisPon
