# Starts the game through the launcher beside this script. The CASTAWAY_LAN_* variables the host
# set for this script pass on unchanged to the launcher and the game it runs.
& (Join-Path $PSScriptRoot 'Castaway.Launcher.exe') play (Join-Path $PSScriptRoot 'Castaway.Host.exe') --log (Join-Path $PSScriptRoot 'Castaway.log')
exit $LASTEXITCODE
