#!/usr/bin/env bash
# Serves a built site on 127.0.0.1:PORT: creates its database from the host and module schemas
# when absent, then runs fastcgi-mono-server4 behind nginx until stopped.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
site="$(cd "$1" && pwd)"
port="$2"
run="$site/../run-$port"
mkdir -p "$run" "$site/App_Data"
if [ ! -f "$site/App_Data/Site.db" ]; then
    cat "$root/stubs/Host/Host.sql" "$root/src/Schema.sql" | sqlite3 "$site/App_Data/Site.db"
fi
cat > "$run/nginx.conf" <<CONF
daemon off;
user root;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/error.log;
events { worker_connections 64; }
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location ~* \.(js|css|png|jpe?g|gif|webp)\$ { }
        location ~* ^/(App_Data|bin|App_Code)/ { return 404; }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:$run/mono.sock;
        }
    }
}
CONF
rm -f "$run/mono.sock"
fastcgi-mono-server4 --applications=/:"$site" --socket=unix --filename="$run/mono.sock" --loglevels=Error > "$run/mono.log" 2>&1 &
mono_pid=$!
for _ in $(seq 1 100); do [ -S "$run/mono.sock" ] && break; sleep 0.1; done
chmod 777 "$run/mono.sock"
nginx -c "$run/nginx.conf" &
nginx_pid=$!
trap 'kill $nginx_pid $mono_pid 2>/dev/null; wait' INT TERM EXIT
wait -n $mono_pid $nginx_pid
