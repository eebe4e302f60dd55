#!/bin/bash
# Starts the receiver stand-in (127.0.0.1:5017) and the web stand-in (127.0.0.1:5080), then the program.
# Arguments go to the receiver stand-in (receiver type presets: stubs/ReceiverStub/Program.cs).
# WEB_VERSION sets the version the web stand-in announces (default 0.0.0.0: no update).
cd "$(dirname "$0")/.."
for p in PM3.csproj stubs/ReceiverStub/ReceiverStub.csproj stubs/WebStub/WebStub.csproj; do
  dotnet build "$p" -v q -nologo || exit 1
done
export MONO_IOMAP=all
mono stubs/ReceiverStub/bin/Debug/net48/ReceiverStub.exe --port 5017 "$@" &
mono stubs/WebStub/bin/Debug/net48/WebStub.exe --port 5080 --version "${WEB_VERSION:-0.0.0.0}" &
# The version check goes over https: the program trusts the web stand-in's certificate (for *.example names alone)
# through a Mono trust store of its own, so the user's store is left alone.
export XDG_CONFIG_HOME=$(mktemp -d)
cert-sync --user --quiet stubs/WebStub/webstub.crt
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$XDG_CONFIG_HOME"' EXIT
export http_proxy=http://127.0.0.1:5080
if [ -n "$DISPLAY" ]; then
  mono bin/Debug/net48/PM3.exe
else
  xvfb-run -a -s "-screen 0 1024x768x24" mono bin/Debug/net48/PM3.exe
fi
