#!/usr/bin/env bash
# Builds every project of Quest2.sln and runs the tests (MariaDB is started first when the tests need it).
set -euo pipefail
cd "$(dirname "$0")"
[ -f db/start-db.sh ] && bash db/start-db.sh
xvfb-run -a dotnet test Quest2.sln
