#!/usr/bin/env bash
# Starts File Processor System's window under Mono, from the build output folder bin/:
#   ./start.sh          the main window (after the licence or trial check)
#   ./start.sh /conf    the configuration dialog only
# Set DISPLAY to an X server (Xvfb will do; see README.md).
here=$(cd "$(dirname "$0")" && pwd)
# Mono's registry starts empty; Windows always has both Run keys that the configuration reads.
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run" \
  "${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/windows/currentversion/run"
# The output folder stands in for System32, where the controller finds sc.exe. The window starts
# its companions by a path joined with "\", from whose folder Mono would not load their
# references: MONO_PATH names it.
export PATH="$here/bin:$PATH" MONO_PATH="$here/bin" MONO_IOMAP=all
# The program ends a second instance it finds by its process name. Mono names other processes
# after the file their runtime is, so the window runs under a copy of the runtime named after the
# program, as Windows shows it (a symbolic link would still be seen as the runtime).
cp -u "$(readlink -f "$(command -v mono)")" "$here/bin/FilesProcessor"
exec "$here/bin/FilesProcessor" "$here/bin/FilesProcessor.exe" "$@"
