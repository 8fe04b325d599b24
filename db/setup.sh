#!/bin/bash
# Installs MariaDB when it is missing, starts it, creates the database and its user afresh,
# and loads db/schema.sql and then the SQL files given as arguments.
set -e
cd "$(dirname "$0")/.."
if ! dpkg -s mariadb-server >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
mariadb-admin ping >/dev/null 2>&1 || service mariadb start
mariadb <<SQL
DROP DATABASE IF EXISTS program;
CREATE DATABASE program CHARACTER SET utf8mb4;
CREATE OR REPLACE USER 'program'@'localhost' IDENTIFIED BY 'program';
GRANT ALL ON program.* TO 'program'@'localhost';
SQL
for f in db/schema.sql "$@"; do
    mariadb program < "$f"
done
