#!/usr/bin/env bash
# The site's host: nginx in front of Mono's ASP.NET FastCGI server, both on 127.0.0.1.
#   host/site.sh start [port]   builds App_Data/TAProj.db when absent, starts the site, prints its address
#   host/site.sh stop           stops it
#   host/site.sh test           fresh database, site on a free port, dotnet test, stop; exits with the tests' status
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
run=$root/.run
db=$root/App_Data/TAProj.db

free_port() {
    local p=$1
    while (exec 3<>/dev/tcp/127.0.0.1/$p) 2>/dev/null; do p=$((p + 1)); done
    echo $p
}

start() {
    local port=${1:-$(free_port 8080)} fcgi
    fcgi=$(free_port $((port + 1)))
    [ -f "$db" ] || sqlite3 "$db" < "$root/App_Data/TAProj.sql" || return 1
    mkdir -p "$run"
    sed -e "s|@PORT@|$port|; s|@FCGI@|$fcgi|; s|@ROOT@|$root|" "$root/host/nginx.conf" > "$run/nginx.conf"
    fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$fcgi > "$run/mono.log" 2>&1 &
    echo $! > "$run/mono.pid"
    nginx -p "$run" -c "$run/nginx.conf" -e "$run/error.log" || return 1
    for _ in $(seq 120); do
        curl -s -o /dev/null -f "http://127.0.0.1:$port/stubs/SignIn.aspx" && { echo "http://127.0.0.1:$port/"; return 0; }
        sleep 1
    done
    echo "the site did not answer; see $run/mono.log" >&2
    return 1
}

stop() {
    [ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")"
    [ -f "$run/mono.pid" ] && kill "$(cat "$run/mono.pid")"
    rm -f "$run/nginx.pid" "$run/mono.pid"
}

case "${1:-}" in
    start) start "${2:-}" ;;
    stop) stop ;;
    test)
        rm -f "$db"
        url=$(start) || { stop; exit 1; }
        SITE_URL=$url dotnet test "$root/tests"
        status=$?
        stop
        exit $status ;;
    *) echo "usage: $0 start [port] | stop | test" >&2; exit 2 ;;
esac
