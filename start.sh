#!/bin/bash
# Starts a program of the suite: ./start.sh dictation | ./start.sh notification [/exit]
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
case "$1" in
	dictation)
		shift
		dotnet build 001_SOLLATRAAppDictationModule/SOLLATRAAppDictationModule.csproj -nologo -v q -clp:ErrorsOnly
		EXE=001_SOLLATRAAppDictationModule/bin/Debug/SOLLATRAAppDictationModule.exe
		tools/install-registry.sh "$(dirname "$EXE")"
		if [ -n "$DISPLAY" ]; then exec mono "$EXE" "$@"; else exec xvfb-run -a mono "$EXE" "$@"; fi
		;;
	notification)
		shift
		dotnet build 011_Notification/Notification.csproj -nologo -v q -clp:ErrorsOnly
		EXE=011_Notification/bin/Debug/Notification.exe
		# what the installer writes (install paths, registry values)
		if [ -x tools/install-registry.sh ]; then tools/install-registry.sh; fi
		# /exit only leaves a request for the running instance and needs no display
		if [ -n "$DISPLAY" ] || [ $# -gt 0 ]; then exec mono "$EXE" "$@"; else exec xvfb-run -a mono "$EXE"; fi
		;;
	*) echo "usage: $0 dictation|notification [args]"; exit 2 ;;
esac
