// NachfrageRadioGroup.cs bindet den Namensraum QuaroVio.Allgemein.Funktionen.SpeziellDPV ein, den keine
// Datei mehr füllt und aus dem die Datei nichts verwendet. Die leere Deklaration lässt die Einbindung
// gelten; ein leerer Namensraum wird nicht in die Assembly geschrieben, darum steht sie in diesem Teil.
namespace QuaroVio.Allgemein.Funktionen.SpeziellDPV
{
}
