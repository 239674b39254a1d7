#!/usr/bin/env bash
# Installs PostgreSQL 15 with PostGIS when missing, starts a cluster on 127.0.0.1:55432 with trust
# auth for local connections, and creates the database "geospatial". Run as root; running it twice
# is harmless.
set -euo pipefail
PORT=55432
DATA=/var/lib/postgresql/iotgeospatial
BIN=/usr/lib/postgresql/15/bin

if [ ! -f /usr/lib/postgresql/15/lib/postgis-3.so ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q postgresql-15-postgis-3
fi

# initdb refuses root, so the cluster belongs to the postgres OS user.
if [ ! -f "$DATA/PG_VERSION" ]; then
    mkdir -p "$DATA"
    chown postgres:postgres "$DATA"
    runuser -u postgres -- "$BIN/initdb" -D "$DATA" -U postgres --auth=trust >/dev/null
fi
# Test the server by connecting: one left running in another network namespace still holds the
# data directory while this 127.0.0.1 refuses, so it is stopped before the start.
if ! pg_isready -q -h 127.0.0.1 -p $PORT; then
    runuser -u postgres -- "$BIN/pg_ctl" -D "$DATA" -m fast stop >/dev/null 2>&1 || true
    runuser -u postgres -- "$BIN/pg_ctl" -D "$DATA" -l "$DATA/server.log" -w \
        -o "-h 127.0.0.1 -p $PORT -k /tmp" start
fi

if ! psql -h 127.0.0.1 -p $PORT -U postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'geospatial'" | grep -q 1; then
    createdb -h 127.0.0.1 -p $PORT -U postgres geospatial
fi
