#!/bin/bash
# Builds the web app and serves it with fastcgi-mono-server4 behind nginx on 127.0.0.1:$PORT.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
APP=$PWD/TelerikMvcApplication1/src
RUN=/tmp/telerikmvcapplication1
dotnet build "$APP" -v q -nologo
if [ -f $RUN/fastcgi.pid ]; then
    nginx -p $RUN -c $RUN/nginx.conf -s stop
    kill $(cat $RUN/fastcgi.pid)
    sleep 2
fi 2>/dev/null || true
mkdir -p $RUN
cat > $RUN/nginx.conf <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$PORT;
        root $APP;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
        }
    }
}
CONF
nohup fastcgi-mono-server4 /applications=/:$APP /socket=tcp:127.0.0.1:$FASTCGI_PORT > $RUN/fastcgi.log 2>&1 &
echo $! > $RUN/fastcgi.pid
nginx -p $RUN -c $RUN/nginx.conf
for i in $(seq 60); do
    curl -sf -o /dev/null http://127.0.0.1:$PORT/ && break
    sleep 2
done
curl -sf -o /dev/null http://127.0.0.1:$PORT/ && echo "Serving http://127.0.0.1:$PORT/"
