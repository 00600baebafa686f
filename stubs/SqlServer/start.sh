#!/usr/bin/env bash
# Starts PostgreSQL and, in the background, the SQL Server stand-in (TDS on 127.0.0.1:1433, the port that
# ImpulseVision's connection string names). The database impulsevisionapp gets db/schema.sql on first start.
set -e
cd "$(dirname "$0")"
read -r version cluster _ < <(pg_lsclusters -h)
pg_ctlcluster "$version" "$cluster" start 2>/dev/null || true
su postgres -c "psql -qc \"alter user postgres password 'postgres'\""
if ! su postgres -c "psql -Atc \"select 1 from pg_database where datname = 'impulsevisionapp'\"" | grep -q 1; then
    su postgres -c "createdb impulsevisionapp"
    su postgres -c "psql -q -v ON_ERROR_STOP=1 -d impulsevisionapp" < ../../db/schema.sql
fi
if ! (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null; then
    dotnet build -nologo -v q -o bin/out . > /dev/null
    nohup dotnet bin/out/SqlServer.dll 1433 "Host=127.0.0.1;Username=postgres;Password=postgres;Database=impulsevisionapp" \
        > /tmp/impulsevision-sqlserver.log 2>&1 &
    for _ in $(seq 50); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
fi
