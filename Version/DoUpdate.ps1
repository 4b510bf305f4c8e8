# Started by UpdateChecker after it has downloaded the new installer, just before FilmBrowser closes:
# runs that installer.
$installer = Join-Path $env:TEMP 'FilmBrowser\FilmBrowserSetup.exe'
Start-Sleep -Seconds 3
Start-Process -FilePath $installer -Wait
