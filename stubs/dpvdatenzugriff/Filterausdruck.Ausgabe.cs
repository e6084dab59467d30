// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// berechnet den Wert der FoxPro-Ausdrücke, die die Ausgaben mitgeben (Spalten der Zusammenfassung
// wie "ALLTRIM(STR(zusverl->rrsys))+'/'+ALLTRIM(STR(zusverl->rrdia))", Feldnamen des Arztbriefs und
// des Diabetes-Passes) auf einem gespeicherten Datensatz; dazu die Funktionen DTOC, STR und IIF.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace dpvdatenzugriff
{
    internal partial class Filterausdruck
    {
        /// <summary>
        /// liest einen Ausdruck, dessen Felder einen Alias mit "->" tragen können (zusverl->hba1c)
        /// </summary>
        public static Filterausdruck leseWert(string ausdruck)
        {
            return lese(ausdruck?.Replace("->", "."));
        }

        /// <summary>
        /// der Wert des Ausdrucks auf dem Datensatz; null, wenn er nicht berechnet werden kann
        /// </summary>
        public object berechne(IDictionary<string, string> datensatz)
        {
            try
            {
                _datensatz = datensatz;
                _position = 0;
                object wert = oder();
                return _position == _zeichen.Count ? wert : null;
            }
            catch (NichtAuswertbar)
            {
                return null;
            }
        }

        /// <summary>
        /// DTOC (Datum als TT.MM.JJJJ), STR (Zahl mit Länge und Nachkommastellen, rechtsbündig) und IIF;
        /// ein leerer Wert bleibt bei DTOC und STR leer
        /// </summary>
        private static object rufeFunktionAusgabe(string name, List<object> argumente)
        {
            object erstes = argumente.Count > 0 ? argumente[0] : null;
            switch (name)
            {
                case "dtoc":
                    return alsDatum(erstes)?.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) ?? string.Empty;
                case "str":
                    if (erstes == null || (erstes is string leer && leer.Trim().Length == 0))
                    {
                        return string.Empty;
                    }

                    double zahl = alsZahl(erstes) ?? throw new NichtAuswertbar();
                    int laenge = argumente.Count > 1 ? (int)(alsZahl(argumente[1]) ?? 10) : 10;
                    int stellen = argumente.Count > 2 ? (int)(alsZahl(argumente[2]) ?? 0) : 0;
                    return Math.Round(zahl, stellen, MidpointRounding.AwayFromZero).ToString("F" + stellen, CultureInfo.InvariantCulture).PadLeft(laenge);
                case "iif":
                    if (argumente.Count != 3) throw new NichtAuswertbar();
                    return alsBool(erstes) ? argumente[1] : argumente[2];
                default:
                    throw new NichtAuswertbar();
            }
        }
    }
}
