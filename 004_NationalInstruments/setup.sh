#!/usr/bin/env bash
# Lays out, as root, what part 004 needs on this machine and starts its services, all on 127.0.0.1:
# - the target's login: account feedtarget (password feedtarget-pw) for the target's shell, which
#   is Debian's openssh-server listening on 127.0.0.1:22;
# - the origin feed server: python3 -m http.server on 127.0.0.1:8090 serving $ROOT/origin;
# - the local feeds repository $ROOT/feeds (version folder 20.5) and the registry settings that
#   name the web server (Debian's apache2) and that repository;
# - demo targets under $ROOT/targets: rio-demo (one feed the origin serves, one unreachable that
#   the local repository holds) and rio-proxy (only the origin's feed);
# - www.vendor.example (the connectivity check's address) resolves to 127.0.0.1.
# Needs openssh-server, apache2, curl and python3 (.ci/run installs them).
set -euo pipefail
ROOT=/var/lib/feedhost
mkdir -p "$ROOT"/origin/main "$ROOT"/feeds/20.5/main "$ROOT"/feeds/20.5/labview-2020 "$ROOT"/feeds/20.5/labview-2019 "$ROOT"/targets/rio-demo "$ROOT"/targets/rio-proxy
for d in origin/main feeds/20.5/main feeds/20.5/labview-2020 feeds/20.5/labview-2019; do
  printf 'Package: %s\nVersion: 1.0\n\n' "${d//\//-}" > "$ROOT/$d/Packages"
done

id feedtarget >/dev/null 2>&1 || useradd -m -s /bin/sh feedtarget
echo 'feedtarget:feedtarget-pw' | chpasswd

mkdir -p /run/sshd
ssh-keygen -A >/dev/null
if ss -ltn | grep -qE ' (0\.0\.0\.0|\*|\[::\]):22 '; then
  service ssh stop >/dev/null 2>&1 || true   # a package-started server listening beyond loopback
fi
if ! ss -ltn | grep -q '127.0.0.1:22 '; then
  /usr/sbin/sshd -o ListenAddress=127.0.0.1 -o Port=22 -o PasswordAuthentication=yes
fi
if ! ss -ltn | grep -q '127.0.0.1:8090 '; then
  setsid nohup python3 -m http.server 8090 --bind 127.0.0.1 --directory "$ROOT/origin" >/dev/null 2>&1 < /dev/null &
fi

# Registry (Mono keeps it in files): the web server and local feeds root machine-wide, and the
# key the remembered port is written to for this user.
key='software/national instruments/feed host'
home=${HOME:-$(getent passwd "$(id -un)" | cut -d: -f6)}
mkdir -p "/etc/mono/registry/LocalMachine/$key" "$home/.mono/registry/CurrentUser/$key"
cat > "/etc/mono/registry/LocalMachine/$key/values.xml" <<XML
<values>
<value name="WebServerPath"
type="string">/usr/sbin/apache2</value>
<value name="LocalFeedsRoot"
type="string">$ROOT/feeds</value>
</values>
XML

grep -q 'www.vendor.example' /etc/hosts || echo '127.0.0.1 www.vendor.example' >> /etc/hosts

cat > "$ROOT/targets/rio-demo/system" <<TXT
User=feedtarget
Password=feedtarget-pw
Hostname=rio-demo
IpAddress=127.0.0.1
ProductName=Stand-in controller
OperatingSystem=NI-Linux x64
DeviceClass=cRIO
SystemImageId=base-system-image
SystemImageVersion=20.5.0.49153
TXT
printf 'labview-2020\t20.5.0\tProgramming environment\n' > "$ROOT/targets/rio-demo/software"
printf 'main\thttp://127.0.0.1:8090/main\tTrue\tTrue\nextra\thttp://127.0.0.1:9/x.ni.com/extra\tTrue\tFalse\n' > "$ROOT/targets/rio-demo/feeds"

cp "$ROOT/targets/rio-demo/system" "$ROOT/targets/rio-demo/software" "$ROOT/targets/rio-proxy/"
sed -i 's/^Hostname=.*/Hostname=rio-proxy/' "$ROOT/targets/rio-proxy/system"
printf 'main\thttp://127.0.0.1:8090/main\tTrue\tTrue\n' > "$ROOT/targets/rio-proxy/feeds"
# Wait until both servers answer.
for _ in $(seq 50); do
  curl -sf http://127.0.0.1:8090/main/Packages >/dev/null && ss -ltn | grep -q '127.0.0.1:22 ' && break
  sleep 0.2
done
