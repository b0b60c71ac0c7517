#!/bin/bash
# Starts a program of the suite: ./start.sh dictation | ./start.sh notification [/exit]
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
case "$1" in
	*) echo "usage: $0 dictation|notification [args]"; exit 2 ;;
esac
