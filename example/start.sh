#!/usr/bin/env bash
# Builds the host example and serves it on http://127.0.0.1:$PORT/ (8080 by default) with Mono's
# FastCGI server behind nginx, until stopped. CONFIG_SERVER_DATA names another data file for the
# configuration server stand-in; OLIVE=0 leaves the Olive settings out; NO_BUILD=1 skips the build.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
port=${PORT:-8080}
data=${CONFIG_SERVER_DATA:-$root/stubs/GUIFrameworkLibrary.Web/ConfigServer.xml}
run=$root/build/run-$port
site=$run/site
export MONO_IOMAP=all

[ "${NO_BUILD:-}" = 1 ] || dotnet build "$root/example/WebConfiguration.csproj" -nologo -v:q >&2

rm -rf "$run"
mkdir -p "$site/bin" "$site/App_Data" "$site/WebConfigurationLicense" "$site/olive" "$site/Script"
cp "$root"/example/{Default.aspx,Global.asax,web.config,Styles.css} "$site/"
cp "$root"/example/bin/*.dll "$site/bin/"
cp "$root"/src/offset/WebSources/WebConfigurationLicense/*.ascx "$site/WebConfigurationLicense/"
cp -r "$root"/stubs/olive/. "$site/olive/"
cp "$data" "$site/App_Data/ConfigServer.xml"
sed -i "s|@PORT@|$port|g" "$site/web.config"
# OLIVE=0: the site without the online licensing site's settings
[ "${OLIVE:-1}" = 1 ] || sed -i '/key="Olive/d' "$site/web.config"

cat > "$run/nginx.conf" <<CONF
daemon off;
user root;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  client_max_body_size 8m;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location = / { rewrite ^ /Default.aspx last; }
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass unix:$run/mono.sock;
    }
  }
}
CONF

trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT INT TERM
fastcgi-mono-server4 /applications=/:"$site" /socket=unix:"$run/mono.sock" /loglevels=Error /printlog=True >"$run/mono.log" 2>&1 &
nginx -c "$run/nginx.conf" -p "$run" 2>>"$run/nginx-error.log" &
echo "http://127.0.0.1:$port/"
wait
