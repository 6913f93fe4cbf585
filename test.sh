#!/usr/bin/env bash
# Builds every project of Quest2.sln and runs the tests, on a fresh database (db/start-db.sh --reset).
set -euo pipefail
cd "$(dirname "$0")"
bash db/start-db.sh --reset
dotnet build Quest2.sln
xvfb-run -a dotnet test Quest2.sln --no-build -m:1
