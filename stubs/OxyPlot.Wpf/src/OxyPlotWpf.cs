// Stand-in für OxyPlot.Wpf (WPF-Steuerelemente von OxyPlot), das nicht bezogen werden kann (nur
// OxyPlot.Core wird angeboten). Bericht.holeBericht lädt die Assembly OxyPlot.Wpf.dll aus dem
// Arbeitsverzeichnis, bevor es eine Berichtsdatei liest; der Client ruft keinen Typ daraus auf, darum
// enthält dieser Stand-in keine Typen. Eigener Code.
