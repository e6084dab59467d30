@echo off
rem Export-Plug-in der Geraetesoftware SmartPix: PluginSmartPix.installationPlugin schreibt es in deren Ordner plugins, setzt dabei
rem den vom Benutzer gewaehlten Exportordner ein und traegt es in SP2.ini, Abschnitt ExeWrapper, mit dem Argument $datapath/$diaryname
rem ein. Nach dem Auslesen eines Geraets ruft die Software es mit der Datei des Tagebuchs auf; das Plug-in kopiert sie in den
rem Exportordner, aus dem der Geraeteimport sie liest.
setlocal
set "DATEI=%~1"
if "%DATEI%"=="" exit /b 1
set "DATEI=%DATEI:/=\%"
copy /y "%DATEI%" "||DPVExport||\" >nul
exit /b %errorlevel%
