#!/usr/bin/env bash
# Builds and starts WindApi on http://127.0.0.1:${PORT:-8080}: the SQL Server stand-in
# (stubs/SqlServer) on port 1433 over the data folder ${DATA:-data} (made from
# src/App_Data/Schema.sql on its first start, and the server's working folder), Mono's FastCGI
# server with src/ as the web root, and nginx in front of it. Ctrl-C stops all three.
set -euo pipefail
cd "$(dirname "$0")"
port=${PORT:-8080}
mkdir -p "${DATA:-data}"
data=$(cd "${DATA:-data}" && pwd)
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
dotnet build -nologo -v q src/WindApi.csproj
dotnet build -nologo -v q stubs/SqlServer/SqlServer.csproj
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$data" src/App_Data/Schema.sql &
until (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; do
  kill -0 $! 2>/dev/null || exit 1
  sleep 0.5
done
(cd "$data" && exec fastcgi-mono-server4 /applications=/:"$OLDPWD/src" /socket=unix:"$run/fastcgi.sock") &
cat > "$run/nginx.conf" <<EOF
daemon off;
user root;
pid $run/nginx.pid;
events {}
http {
    access_log off;
    client_body_temp_path $run;
    fastcgi_temp_path $run;
    server {
        listen 127.0.0.1:$port;
        root $PWD/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass unix:$run/fastcgi.sock;
        }
    }
}
EOF
nginx -e stderr -p "$run" -c "$run/nginx.conf" &
wait -n
