#!/bin/sh
set -e
cd "$(dirname "$0")"
mkdir -p bin
mcs -target:library -out:bin/Lesson13.Ajax.dll -r:System.Web -r:System.ServiceModel -r:System.ServiceModel.Web -r:System.ServiceModel.Activation 001_Lesson13Ajax/src/code/Lesson13.Ajax/*.cs stubs/ServiceRoute.cs stubs/ConditionalGet.cs
mcs -out:bin/Host.exe -r:bin/Lesson13.Ajax.dll -r:System.Web stubs/Host.cs
mcs -out:bin/Client.exe -r:System.Net.Http 002_Client/src/ConditionalGet/Client/Program.cs stubs/Microsoft.Http.cs
