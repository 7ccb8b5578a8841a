#!/usr/bin/env bash
# ./run.sh start  builds the site, starts the wsCorrespondencia stand-in and the site (Mono's
#                 FastCGI server behind nginx, on 127.0.0.1) and prints the site's address
# ./run.sh stop   stops them
# ./run.sh test   starts them, runs the tests against the site and stops them
set -euo pipefail
cd "$(dirname "$(readlink -f "$0")")"
top=$PWD
run=$top/.run
site=$top/src/ConsultaCorrespondenciaExterna
stub=$top/stubs/wsCorrespondencia
SITE_PORT=8080   # the site, as Web.config and the tests know it
STUB_PORT=8081   # the stand-in, as the site's Web.config points at it

stop() {
  [ -f "$run/nginx.pid" ] && nginx -p "$run" -c "$run/nginx.conf" -s stop 2>/dev/null || true
  for p in "$run"/*.fcgi.pid; do
    [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null || true
    rm -f "$p"
  done
}

start() {
  stop
  dotnet build "$site/ConsultaCorrespondenciaExterna.csproj" -nologo -v q
  mkdir -p "$run"
  local servers=""
  for app in "$stub:$STUB_PORT" "$site:$SITE_PORT"; do
    local dir=${app%:*} port=${app##*:}
    fastcgi-mono-server4 /applications=/:"$dir" /socket=tcp:127.0.0.1:$((port + 1000)) \
      > "$run/fcgi$port.log" 2>&1 &
    echo $! > "$run/$port.fcgi.pid"
    servers+="
  server {
    listen 127.0.0.1:$port;
    root $dir;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO \"\";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((port + 1000));
    }
  }"
  done
  cat > "$run/nginx.conf" <<EOF
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  $servers
}
EOF
  nginx -p "$run" -c "$run/nginx.conf"
  # Mono compiles each application on its first request: wait for the stand-in, then the site.
  for url in "http://127.0.0.1:$STUB_PORT/wsCorrespondencia.asmx" "http://127.0.0.1:$SITE_PORT/Default.aspx"; do
    for _ in $(seq 120); do
      curl -sf -o /dev/null "$url" && continue 2
      sleep 1
    done
    echo "no answer from $url (see $run)" >&2
    return 1
  done
  echo "Site: http://127.0.0.1:$SITE_PORT/Default.aspx"
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  test)
    trap stop EXIT
    start
    dotnet test "$top/tests/ConsultaCorrespondenciaExterna.Tests" -nologo 2>&1 | tee "$run/test.log"
    sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$run/test.log"
    ;;
  *) echo "usage: $0 start|stop|test" >&2; exit 2 ;;
esac
