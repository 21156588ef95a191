#!/usr/bin/env bash
# Starts WebDeliver: builds, makes the database from App_Data/WebDeliver.sql when it is missing,
# then runs fastcgi-mono-server4 behind nginx on 127.0.0.1 in the foreground.
# Usage: ./start.sh [port]   (or PORT=...; default 8080). WEBDELIVER_ROOT names another web root (default src/).
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-${PORT:-8080}}
root=$(cd "${WEBDELIVER_ROOT:-$here/src}" && pwd)

dotnet build "$root/WebDeliver.csproj" -nologo -v q
[ -f "$root/App_Data/WebDeliver.db" ] || sqlite3 "$root/App_Data/WebDeliver.db" < "$root/App_Data/WebDeliver.sql"

run=$(mktemp -d) && chmod 755 "$run"
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$port;
        root $root;
        index index.aspx;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:$run/fastcgi.sock;
        }
    }
}
CONF
(umask 0; exec fastcgi-mono-server4 --applications=/:"$root" --socket=unix --filename="$run/fastcgi.sock") &
nginx -c "$run/nginx.conf" -g 'daemon off;' &
wait -n
