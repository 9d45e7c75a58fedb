#!/bin/bash
# Starts PostgreSQL (role and database dorvonor) and the web app, then builds and runs all tests.
set -e
cd "$(dirname "$0")"
service postgresql start
su postgres -c "psql -tAc \"select 1 from pg_roles where rolname = 'dorvonor'\"" | grep -q 1 ||
    su postgres -c "psql -c \"create role dorvonor login password 'dorvonor'\""
su postgres -c "psql -tAc \"select 1 from pg_database where datname = 'dorvonor'\"" | grep -q 1 ||
    su postgres -c "createdb -O dorvonor dorvonor"
./start.sh
dotnet test tests
