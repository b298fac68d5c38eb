#!/usr/bin/env bash
# Starts the stand-in for the upload server (server.py) in the background on 127.0.0.1:443.
# Makes a CA and a certificate for IP 127.0.0.1 with openssl on first use, trusts that CA for
# Mono (update-ca-certificates and cert-sync; needs root) unless it is already the trusted one,
# and writes the pid beside them.
# State (certificates, pid, log, uploads/) lives in $TELNEZO_SERVER_DIR, outside the checkout.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
state=${TELNEZO_SERVER_DIR:-/var/tmp/telnezo-server}
mkdir -p "$state"
cd "$state"
if [ ! -f server.crt ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=TelneZo stand-in CA" \
        -keyout ca.key -out ca.crt 2>/dev/null
    openssl req -newkey rsa:2048 -nodes -subj "/CN=127.0.0.1" -keyout server.key -out server.csr 2>/dev/null
    printf 'subjectAltName=IP:127.0.0.1\nbasicConstraints=CA:FALSE\nextendedKeyUsage=serverAuth\n' > server.ext
    openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 \
        -extfile server.ext -out server.crt 2>/dev/null
fi
trusted=/usr/local/share/ca-certificates/telnezo-stand-in-ca.crt
if ! cmp -s ca.crt "$trusted"; then
    cp ca.crt "$trusted"
    update-ca-certificates >/dev/null 2>&1
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
fi
if [ -f server.pid ] && kill -0 "$(cat server.pid)" 2>/dev/null; then
    echo "stand-in server already running (pid $(cat server.pid))"
    exit 0
fi
nohup python3 "$here/server.py" 127.0.0.1 443 server.crt server.key "$state/uploads" > server.log 2>&1 &
echo $! > server.pid
for _ in $(seq 50); do
    python3 -c "import socket; socket.create_connection(('127.0.0.1', 443), 1)" 2>/dev/null && break
    sleep 0.1
done
echo "stand-in server on https://127.0.0.1 (pid $(cat server.pid)), uploads in $state/uploads"
