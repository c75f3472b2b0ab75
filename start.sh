#!/usr/bin/env bash
# Builds the utility, lays the stand-in ETools installation (stubs/) under ETOOLS_DEMO (default
# $HOME/etools-demo) unless it is there already, puts the build into its SupportFilesMigration
# folder and starts EToolsSupportFilesMigration.exe there under Mono.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
demo=${ETOOLS_DEMO:-$HOME/etools-demo}
[ -d "$demo/registry" ] || bash "$here/stubs/etools-installation.sh" "$demo"
utility="$demo/ETools/SupportFilesMigration"
dotnet build "$here/src/EToolsSupportFilesMigration" -o "$utility"
cd "$utility"
MONO_IOMAP=all MONO_REGISTRY_PATH="$demo/registry" exec mono EToolsSupportFilesMigration.exe
