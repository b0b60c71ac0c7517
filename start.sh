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
		# /exit only leaves a request for the running instance and needs no display
		if [ $# -gt 0 ]; then exec mono "$EXE" "$@"; fi
		# what the installer writes: registry values naming the install folder, and there the client
		# programs the popup starts (the Transcription Module is not part of this repository)
		DIR=011_Notification/bin/Debug
		sh tools/install-registry.sh "$DIR"
		printf '#!/bin/sh\nexec "%s/start.sh" dictation "$@"\n' "$(pwd)" > "$DIR/DictationModule.exe"
		printf '#!/bin/sh\necho "The Transcription Module is not part of this repository." >&2\nexit 1\n' > "$DIR/TranscriptionModule.exe"
		chmod +x "$DIR/DictationModule.exe" "$DIR/TranscriptionModule.exe"
		if [ -n "$DISPLAY" ]; then exec mono "$EXE"; else exec xvfb-run -a mono "$EXE"; fi
		;;
	*) echo "usage: $0 dictation|notification [args]"; exit 2 ;;
esac
