#!/usr/bin/env bash
# Starts one demo of the program by name (QueryBehavior when none is given): bash run.sh FastJoin
set -e
cd "$(dirname "$0")"
program=002_NorthwindEFModel/src/DeepDiveIntoLinqFeatures
exe=$program/bin/Debug/net48/DeepDiveIntoLinqFeatures.exe
[ -f "$exe" ] || dotnet build $program -v q -nologo > /dev/null
mono "$exe" "$@"
