#!/usr/bin/env bash
# Builds the site and serves it on http://127.0.0.1:$PORT/ with Debian's fastcgi-mono-server4 behind
# nginx, beside the local mail server stand-in (stubs/smtp-server.py). Ctrl-C or SIGTERM stops all three.
# Settings, from the environment:
#   PORT       the site's port (8080); FCGI_PORT (PORT+1) and SMTP_PORT (PORT+2) serve it internally
#   RUN_DIR    where the site runs (.run): RUN_DIR/site is the deployed site, with its database in
#              site/App_Data/OpenDay.sdf (made from App_Data/schema.sql and seed.sql when missing);
#              RUN_DIR/mail holds every message the mail server received
#   NO_BUILD=1 serve the last build
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
web=$here/src/LorroNix
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1))}
SMTP_PORT=${SMTP_PORT:-$((PORT + 2))}
RUN_DIR=${RUN_DIR:-$here/.run}
mkdir -p "$RUN_DIR/site/App_Data" "$RUN_DIR/tmp"
RUN_DIR=$(cd "$RUN_DIR" && pwd)
site=$RUN_DIR/site

[ "${NO_BUILD:-}" = 1 ] || dotnet build "$web/LorroNix.csproj" -nologo -v q
cp -r "$web/bin" "$web/Views" "$web/Content" "$web/Global.asax" "$site/"
# The site's mail settings point at the local mail server.
sed -e "s|key=\"MailHost\" value=\"[^\"]*\"|key=\"MailHost\" value=\"localhost\"|" \
    -e "s|key=\"MailPort\" value=\"[^\"]*\"|key=\"MailPort\" value=\"$SMTP_PORT\"|" "$web/Web.config" > "$site/Web.config"
if [ ! -f "$site/App_Data/OpenDay.sdf" ]; then
  cat "$web/App_Data/schema.sql" "$web/App_Data/seed.sql" | sqlite3 "$site/App_Data/OpenDay.sdf"
fi

# The mail server's certificate, for the host name the site dials, made once for this user and
# trusted by Mono (cert-sync --user keeps only the certificates it is given, so every run shares it).
certs=${XDG_CONFIG_HOME:-$HOME/.config}/lorronix-smtp
if [ ! -f "$certs/cert.pem" ]; then
  mkdir -p "$certs"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost -addext subjectAltName=DNS:localhost \
    -keyout "$certs/key.pem" -out "$certs/cert.pem" 2>/dev/null
fi
cert-sync --quiet --user "$certs/cert.pem"

cat > "$RUN_DIR/nginx.conf" <<CONF
daemon off;
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/nginx-error.log;
events {}
http {
    access_log off;
    client_body_temp_path $RUN_DIR/tmp/body;
    fastcgi_temp_path $RUN_DIR/tmp/fastcgi;
    server {
        listen 127.0.0.1:$PORT;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME $site\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF

pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM
/usr/bin/python3 "$here/stubs/smtp-server.py" "$SMTP_PORT" "$certs/cert.pem" "$certs/key.pem" "$RUN_DIR/mail" & pids+=($!)
echo $! > "$RUN_DIR/smtp.pid"
fastcgi-mono-server4 /applications=/:"$site/" /socket=tcp:127.0.0.1:"$FCGI_PORT" & pids+=($!)
nginx -c "$RUN_DIR/nginx.conf" -p "$RUN_DIR" & pids+=($!)
echo "LorroNix Open Day: http://127.0.0.1:$PORT/"
# Runs until the site's server or nginx stops (the mail server may be stopped and started on its own).
wait -n "${pids[1]}" "${pids[2]}"
