#!/usr/bin/env bash
# Builds the site into out/site and serves it on 127.0.0.1 (PORT, default 8080); prints the URL
# of the demo module's settings screen.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
port="${PORT:-8080}"
site="$("$root/scripts/build-site.sh" "$root/out/site" | tail -1)"
echo "Settings screen: http://127.0.0.1:$port/Default.aspx?tabid=1&mid=1&ctl=Settings&user=admin"
exec "$root/scripts/serve.sh" "$site" "$port"
