#!/usr/bin/env bash
# Starts the program (the README's start command): installs what is missing, builds the base folder
# deploy/, and starts PostgreSQL, the reset NT service stand-in, fastcgi-mono-server4 with the web
# applications (a copy of deploy/ for each instance) and nginx on 127.0.0.1. `bash start.sh stop` stops what it started. Run it as root.
# Settings: SECURITY_HTTP_PORT (8080), SECURITY_NT_PORT (4200), SECURITY_LDAP_PORT (3389),
# SECURITY_DB (security);
# SECURITY_FRESH=1 starts from an empty configuration and database.
set -euo pipefail
cd "$(dirname "$0")"
root="$PWD"
http_port="${SECURITY_HTTP_PORT:-8080}"
fcgi_port=$((http_port + 1000))
nt_port="${SECURITY_NT_PORT:-4200}"
ldap_port="${SECURITY_LDAP_PORT:-3389}"
db="${SECURITY_DB:-security}"
state="$root/deploy/state-$http_port"

stop() {
  for pidfile in "$state"/*.pid; do
    [ -e "$pidfile" ] || continue
    if [ "$(basename "$pidfile")" = nginx.pid ]; then
      nginx -c "$state/nginx.conf" -s stop 2>/dev/null || true
    else
      pid=$(cat "$pidfile")
      kill "$pid" 2>/dev/null || true
      # Wait for it to go, so that a restart finds its port free.
      for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
    fi
    rm -f "$pidfile"
  done
}
if [ "${1:-}" = stop ]; then stop; exit 0; fi

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
command -v nginx >/dev/null || need+=(nginx)
dpkg -s postgresql >/dev/null 2>&1 || need+=(postgresql)
command -v slapd >/dev/null || need+=(slapd)
command -v gcc >/dev/null || need+=(gcc)
[ -e /usr/include/ldap.h ] || need+=(libldap-dev)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi

dotnet build Security.sln -nologo -v quiet
# The netapi32 stand-in, which Mono finds here for netapi32.dll; this machine's domain is the
# directory stand-in's.
mkdir -p stubs/Netapi32/bin
gcc -shared -fPIC -O2 -Wall -o stubs/Netapi32/bin/libnetapi32.so stubs/Netapi32/netapi32.c -lldap
export LD_LIBRARY_PATH="$root/stubs/Netapi32/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export SECURITY_DOMAIN="127.0.0.1:$ldap_port"
stop
[ "${SECURITY_FRESH:-}" = 1 ] && rm -rf "$state"
mkdir -p "$state/registry" "$state/logs"
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="$state/registry"

# PostgreSQL stands in for the SQL storage server.
read -r pg_version pg_cluster _ < <(pg_lsclusters -h | head -n 1)
pg_ctlcluster "$pg_version" "$pg_cluster" start 2>/dev/null || true
[ "${SECURITY_FRESH:-}" = 1 ] && runuser -u postgres -- dropdb --if-exists "$db"
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -v osuser="$(whoami)" -v db="$db" <<'SQL'
SELECT 'CREATE ROLE security LOGIN PASSWORD ''security''' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'security')\gexec
SELECT format('CREATE ROLE %I LOGIN', :'osuser') WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'osuser')\gexec
SELECT format('CREATE DATABASE %I OWNER security', :'db') WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = :'db')\gexec
SQL

# The reset NT service stand-in, over its own account file.
[ -e "$state/accounts.txt" ] || printf 'alice\tWelcome-1\t1\nbob\tWelcome-1\t1\ncarol\tWelcome-1\t1\ndave\tWelcome-1\t1\n' > "$state/accounts.txt"
nohup mono "$root/stubs/ResetNTService/bin/Debug/ResetNTService.exe" "$nt_port" "$state/accounts.txt" \
  > "$state/logs/ntservice.log" 2>&1 & echo $! > "$state/ntservice.pid"

# The domain's directory stand-in: slapd on 127.0.0.1 with the users and groups of stubs/Domain.
rm -rf "$state/ldap"
mkdir -p "$state/ldap"
sed "s|@DIR@|$root/stubs/Domain|; s|@STATE@|$state|g" stubs/Domain/slapd.conf > "$state/slapd.conf"
slapadd -q -f "$state/slapd.conf" -l stubs/Domain/domain.ldif
slapd -f "$state/slapd.conf" -h "ldap://127.0.0.1:$ldap_port/"

# The web applications under fastcgi-mono-server4, behind nginx: each instance serves its own copy
# of the base folder, whose proxies call this instance's web services.
site="$state/site"
mkdir -p "$site"
apps=""
for app in WebServices ManagementClient ResetClient EnrollmentClient Images; do
  [ -d "$root/deploy/$app" ] || continue
  cp -a -u "$root/deploy/$app" "$site/"
  [ -e "$site/$app/web.config" ] || continue
  sed -i "s|http://127.0.0.1:[0-9]*/webservices/|http://127.0.0.1:$http_port/webservices/|" "$site/$app/web.config"
  apps="$apps,/${app,,}:$site/$app/"
done
nohup fastcgi-mono-server4 "/applications=${apps#,}" "/socket=tcp:127.0.0.1:$fcgi_port" \
  > "$state/logs/fastcgi.log" 2>&1 & echo $! > "$state/fastcgi.pid"
cat > "$state/nginx.conf" <<NGINX
user $(id -un) $(id -gn);
worker_processes 1;
pid $state/nginx.pid;
error_log $state/logs/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $state/logs/nginx-access.log;
  include /etc/nginx/mime.types;
  client_body_temp_path $state/nginx-body;
  server {
    listen 127.0.0.1:$http_port;
    root $site;
    location / {
      fastcgi_pass 127.0.0.1:$fcgi_port;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
    location /Images/ { }
  }
}
NGINX
nginx -c "$state/nginx.conf"

# On the first start, storage is configured as an administrator does it: through the
# Administration service, with the storage initialized and the NT service's port.
base="http://127.0.0.1:$http_port"
for _ in $(seq 120); do
  curl -sf -o /dev/null "$base/webservices/administration.asmx?wsdl" && break
  sleep 1
done
if [ ! -e "$state/configured" ]; then
  connection="Host=127.0.0.1;Username=security;Password=security;Database=$db"
  curl -sf -H 'Content-Type: text/xml; charset=utf-8' -H 'SOAPAction: "http://www.dorvinor.com/ExecuteRequest"' \
    --data-binary @- "$base/webservices/administration.asmx" > "$state/logs/configure.xml" <<SOAP
<?xml version="1.0" encoding="utf-8"?>
<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>
<ExecuteRequest xmlns="http://www.dorvinor.com"><ModifySystemConfigurationRequest><SystemConfiguration>
<Storage><StorageType>SQL</StorageType><ServerPort>0</ServerPort><UseSSL>false</UseSSL><InitStorage>true</InitStorage>
<UserName>security</UserName><Password>security</Password><ConnectionString>$connection</ConnectionString><Timeout>30</Timeout></Storage>
<NTService><IsSet>false</IsSet><IsRunning>false</IsRunning><Port>$nt_port</Port><Domain>127.0.0.1:$ldap_port</Domain></NTService>
</SystemConfiguration></ModifySystemConfigurationRequest></ExecuteRequest>
</soap:Body></soap:Envelope>
SOAP
  grep -q '<Succeeded>true</Succeeded>' "$state/logs/configure.xml" || { cat "$state/logs/configure.xml"; exit 1; }
  touch "$state/configured"
fi

echo "Web services:      $base/webservices/administration.asmx, enrollment.asmx, passwordreset.asmx"
for app in ManagementClient ResetClient EnrollmentClient; do
  [ -d "$root/deploy/$app" ] && echo "$app: $base/${app,,}/"
done
echo "NT service stand-in on 127.0.0.1:$nt_port, accounts in $state/accounts.txt"
echo "Domain directory stand-in on 127.0.0.1:$ldap_port (the domain setting)"
