#!/usr/bin/env bash
# Starts one demo of the program by name (QueryBehavior when none is given): bash run.sh FastJoin
# Unless a server already listens at the port of the connection strings, it first starts the SQL Server
# stand-in (stubs/SqlServerStandIn) with the Northwind and Ecommerce scripts, and stops it afterwards.
set -e
cd "$(dirname "$0")"
program=src/DeepDiveIntoLinqFeatures
exe=$program/bin/Debug/net48/DeepDiveIntoLinqFeatures.exe
standin=stubs/SqlServerStandIn/bin/Debug/net48/SqlServerStandIn.exe
[ -f "$exe" ] || dotnet build $program -v q -nologo > /dev/null
[ -f "$standin" ] || dotnet build stubs/SqlServerStandIn -v q -nologo > /dev/null
port=$(grep -o 'Data Source=127.0.0.1,[0-9]*' "$exe.config" | head -1 | cut -d, -f2)
listening() { (exec 3<> /dev/tcp/127.0.0.1/$port) 2> /dev/null; }
if [ -n "$port" ] && ! listening; then
    mono "$standin" --port $port Northwind=$program/Database/Northwind.sql Ecommerce=$program/Database/Ecommerce.sql > /dev/null &
    trap "kill $! 2> /dev/null" EXIT
    for i in $(seq 100); do listening && break; sleep 0.1; done
fi
# Mono 6.8's JIT here miscompiles the reader that LINQ to SQL emits for a nested collection (the list lands
# where the name belongs), so that demo runs on Mono's interpreter.
[ "$1" = ManuallyLoadingRecursiveQueries ] && interpreter=--interpreter
mono $interpreter "$exe" "$@"
