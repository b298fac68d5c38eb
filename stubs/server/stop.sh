#!/usr/bin/env bash
# Stops the stand-in for the upload server that start.sh started, by its pid.
state=${TELNEZO_SERVER_DIR:-/var/tmp/telnezo-server}
if [ -f "$state/server.pid" ]; then
    kill "$(cat "$state/server.pid")" 2>/dev/null
    rm -f "$state/server.pid"
fi
