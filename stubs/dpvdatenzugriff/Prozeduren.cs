// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die benannten Prozeduren (rufeProzedurAufParameter(prg, prozedur, …), statistik, ladePercentil).
// Wo die Aufrufer die Regel zeigen, wird sie aus den abgelegten Datensätzen gerechnet; wo die Regel
// in der Komponente selbst liegt, kommt die Antwort, die der Aufrufer als "nichts gefunden" liest
// (false, "" oder ein leeres VFPData).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Tabelle der Registrierungswerte (registry: fetch_registry/save_registry)
        /// </summary>
        private const string TABELLEREGISTRY = @"system\registry";

        /// <summary>
        /// Prozeduren, deren Ergebnis die Aufrufer als bool lesen
        /// </summary>
        private static readonly HashSet<string> _prozedurenWahrheitswert = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "maskfunc/ladeVerschluesselung", "indexreorganisation/indexreorganisation", "indexreorganisation/indexreorganisationOhneSensordaten"
        };

        /// <summary>
        /// Prozeduren, deren Ergebnis die Aufrufer als XML lesen
        /// </summary>
        private static readonly HashSet<string> _prozedurenXml = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ddganerkennung/ladeErgebnisXml"
        };

        /// <summary>
        /// ruft die Prozedur p1 des Programms prg auf (p2 … p10 sind ihre Parameter)
        /// </summary>
        public dynamic rufeProzedurAufParameter(string prg, object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null,
                                                object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null)
        {
            string prozedur = Convert.ToString(p1) ?? string.Empty;
            string name = prg + "/" + prozedur;

            switch (name.ToLowerInvariant())
            {
                case "registry/registry":
                    return registry(Convert.ToString(p2), Convert.ToString(p3), Convert.ToString(p4));
                case "indexreorganisation/indexreorganisation":
                    return schreibeTabellenNeu(false);
                case "indexreorganisation/indexreorganisationohnesensordaten":
                    return schreibeTabellenNeu(true);
                case "transfer/loeschetempverzeichnis":
                    string verzeichnis = Tabellenablage.pfad(Convert.ToString(p2));
                    if (!string.IsNullOrEmpty(verzeichnis) && Directory.Exists(verzeichnis))
                    {
                        Directory.Delete(verzeichnis, true);
                    }

                    return true;
                case "arztbrief/ladezuletztverwendetebriefversion":
                    return ladeZuletztVerwendeteBriefVersion();
                case "diabetespass/zeitraumpass":
                    return ladeZeitraumPass(Convert.ToString(p2));
                case "maskfunc/ladeverschluesselung":
                    // die Tabellen dieser Ablage sind nicht mit dbfenc verschlüsselt
                    return false;
            }

            if (rufeTransferAuf(name.ToLowerInvariant(), p2, p3, p4, p5, out object ergebnisTransfer))
            {
                return ergebnisTransfer;
            }

            object[] parameter = { p2, p3, p4, p5, p6, p7, p8, p9, p10 };
            if (rufePruefungAuf(name.ToLowerInvariant(), parameter, out object ergebnis) || rufeTerminumwandlungAuf(name.ToLowerInvariant(), parameter, out ergebnis)
                || rufeAnmeldeprotokollAuf(name.ToLowerInvariant(), parameter, out ergebnis) || rufeDatenexportAuf(name.ToLowerInvariant(), parameter, out ergebnis))
            {
                return ergebnis;
            }

            if (_prozedurenWahrheitswert.Contains(name))
            {
                return false;
            }

            if (prg.Equals("datenintegritaet", StringComparison.OrdinalIgnoreCase) || _prozedurenXml.Contains(name))
            {
                return ANTWORTLEER;
            }

            return string.Empty;
        }

        /// <summary>
        /// liest (fetch_registry) oder schreibt (save_registry) einen Registrierungswert
        /// </summary>
        private dynamic registry(string aktion, string bezeichnung, string wert)
        {
            string datei = Tabellenablage.dateiTabelle(_datenordner, TABELLEREGISTRY);
            lock (Tabellenablage.Sperre)
            {
                List<XElement> bestand = Tabellenablage.lade(datei);
                XElement eintrag = bestand.FirstOrDefault(x => string.Equals(Tabellenablage.feld(x, "bezeichnung"), bezeichnung, StringComparison.OrdinalIgnoreCase));
                if (string.Equals(aktion, "save_registry", StringComparison.OrdinalIgnoreCase))
                {
                    if (eintrag == null)
                    {
                        eintrag = new XElement("registry", new XElement("bezeichnung", bezeichnung), new XElement("wert"));
                        bestand.Add(eintrag);
                    }

                    Tabellenablage.setzeFeld(eintrag, "wert", wert ?? string.Empty);
                    Tabellenablage.speichere(datei, bestand);
                    return true;
                }

                return eintrag == null ? string.Empty : Tabellenablage.feld(eintrag, "wert");
            }
        }

        /// <summary>
        /// Indexreorganisation dieser Ablage: jede Tabellendatei wird gelesen und neu geschrieben;
        /// false, wenn eine nicht zu lesen ist
        /// </summary>
        private bool schreibeTabellenNeu(bool ohneSensordaten)
        {
            bool erfolgreich = true;
            lock (Tabellenablage.Sperre)
            {
                foreach (string datei in Directory.GetFiles(_datenordner, "*" + Tabellenablage.DATEIENDUNG, SearchOption.AllDirectories))
                {
                    string relativ = datei.Substring(_datenordner.Length).TrimStart(Path.DirectorySeparatorChar).ToLowerInvariant();
                    if (ohneSensordaten && relativ.StartsWith("cgms"))
                    {
                        continue;
                    }

                    try
                    {
                        Tabellenablage.speichere(datei, Tabellenablage.lade(datei));
                    }
                    catch (Exception)
                    {
                        erfolgreich = false;
                    }
                }
            }

            return erfolgreich;
        }

        /// <summary>
        /// Perzentile: die Perzentiltabellen gehören der Komponente selbst; "nichts gefunden"
        /// </summary>
        public string ladePercentil(double wert, string feld, double alter, string geschlecht)
        {
            return string.Empty;
        }

        /// <summary>
        /// Statistiklauf: die Auswertungsregeln gehören der Komponente selbst; es geht keine Nachricht
        /// in die Warteschlange, der Server meldet dann nach seiner Wartezeit das Ende
        /// </summary>
        public void statistik(ref object pfadWarteschlange, ref object filter)
        {
        }
    }
}
