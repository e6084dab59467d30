using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    /// <summary>
    /// Hilfsklasse für die Zusammenfassung (Elemente einer beliebige Zusammenfassung)
    /// </summary>
    public class ZusammenfassungElement
    {
        /// <summary>
        /// Wert des Feldes
        /// </summary>
        private string _wert;

        /// <summary>
        /// Wert des Feldes
        /// </summary>
        public string wert
        {
            get { return this._wert; }
            set { this._wert = value; }
        }

        /// <summary>
        /// Breite des Feldes
        /// </summary>
        private double _breite;

        /// <summary>
        /// Breite des Feldes
        /// </summary>
        public double breite
        {
            get { return this._breite; }
            set { this._breite = value; }
        }

        /// <summary>
        /// Ausrichtung des Elements
        /// </summary>
        private TextAlignment _ausrichtung;

        /// <summary>
        /// Ausrichtung des Elements
        /// </summary>
        public TextAlignment ausrichtung
        {
            get { return this._ausrichtung; }
            set { this._ausrichtung = value; }
        }

        /// <summary>
        /// Zugriffsfunktion für die XML Datei
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "zusfasele";

        /// <summary>
        /// Zugriffsfunktion für das Agenda VFP-Extended Projekt
        /// </summary>
        private const string BEZEICHNUNGVFPFUNKTION = "zusfassdaten";

        /// <summary>
        /// Methode, die je nach Auswahlkriterium die passende Zusammenfassung erstellt
        /// </summary>
        /// <param name="stamm">Objekt der <see cref="Stamm"/> des Patienten (ist u. a. notwendig, um Listenwerte zu laden)</param>
        /// <param name="listeUeberschriften">Bezüglich der Überschriften für die einzelnen Felder der Zusammenfassung</param>
        /// <param name="artZusammenfassung">Zeichenkette, die den Auswahlwert für die Funktion enthält</param>
        /// <param name="lstFelder">Zusammenfassungsfelder im Profil</param>
        /// <returns>Datenplatzhalter für die Befüllung der Zusammenfassung</returns>
        public static ZusammenfassungElementListeListe ladeDatenZusammenfassungProfil(Stamm stamm, ZusammenfassungUeberschriftListe listeUeberschriften, struktZusammenfassung artZusammenfassung, ZusammenfassungFeldVFPListe lstFelder)
        {
            // The profile fields are sent to the data function as combined expressions and
            // formats. The columns of each returned row are expected in the same order as
            // lstFelder, since wandleListUm pairs them by index.
            DatenbehaelterDBF<ZusammenfassungElementListe, ZusammenfassungElement> datenbehaelter = new DatenbehaelterDBF<ZusammenfassungElementListe, ZusammenfassungElement> { vfpFunktion = BEZEICHNUNGVFPFUNKTION, xmlDatenVertrag = BEZEICHNUNGXMLALIAS, patient = stamm.patnummer, kriterium = artZusammenfassung.artAusgabe.ToString(), sonstige1 = lstFelder.kombiniereAusdruecke(), sonstige2 = lstFelder.kombiniereFormate() };
            // Each row is a dictionary read in enumeration order; the position counter in the
            // conversion relies on that order matching the columns.
            List<IDictionary<string, object>> temporaereListe = datenbehaelter.ladeDynamischeListe();
            return wandleListUm(temporaereListe, lstFelder, listeUeberschriften);
        }

        /// <summary>
        /// Methode, die je nach Auswahlkriterium die passende Zusammenfassung erstellt
        /// </summary>
        /// <param name="stamm">Objekt der <see cref="Stamm"/> des Patienten (ist u. a. notwendig, um Listenwerte zu laden)</param>
        /// <param name="weitereDaten">Zeichenkette, die den Auswahlwert für die Funktion enthält</param>
        /// <param name="listeUeberschriften">Bezüglich der Überschriften für die einzelnen Felder der Zusammenfassung</param>
        /// <param name="artZusammenfassung">Zeichenkette, die den Auswahlwert für die Funktion enthält</param>
        /// <returns>Datenplatzhalter für die Befüllung der Zusammenfassung</returns>
        public static ZusammenfassungElementListeListe ladeDatenZusammenfassungWeitere(Stamm stamm, AuflistungenZusammenfassung.zusammenfassungWeitere weitereDaten, ZusammenfassungUeberschriftListe listeUeberschriften, struktZusammenfassung artZusammenfassung)
        {
            ZusammenfassungElementListeListe lstZusammenf = new ZusammenfassungElementListeListe();
            DatenbehaelterDBF<ZusammenfassungElementListe, ZusammenfassungElement> datenbehaelter = new DatenbehaelterDBF<ZusammenfassungElementListe, ZusammenfassungElement> { patient = stamm.patnummer, kriterium = artZusammenfassung.artAusgabe.ToString() };

            // For a value without a case, vfpFunktion and xmlDatenVertrag remain unset before
            // loading.
            switch (weitereDaten)
            {
                case AuflistungenZusammenfassung.zusammenfassungWeitere.urinalbumin:
                    datenbehaelter.vfpFunktion = "zusfasualb";
                    datenbehaelter.xmlDatenVertrag = "zusualb";
                    break;

                case AuflistungenZusammenfassung.zusammenfassungWeitere.augenuntersuchung:
                    datenbehaelter.vfpFunktion = "zusfasauge";
                    datenbehaelter.xmlDatenVertrag = "zusauge";
                    break;

                case AuflistungenZusammenfassung.zusammenfassungWeitere.langzeitblutdruck:
                    datenbehaelter.vfpFunktion = "zusfasrrlang";
                    datenbehaelter.xmlDatenVertrag = "zusrrlang";
                    break;

                case AuflistungenZusammenfassung.zusammenfassungWeitere.messgeraetpruefung:
                    datenbehaelter.vfpFunktion = "zusfasmessgeraet";
                    datenbehaelter.xmlDatenVertrag = "zusmessgeraet";
                    break;
            }

            foreach (IDictionary<string, object> zeileHash in datenbehaelter.ladeDynamischeListe())
            {
                ZusammenfassungElementListe elementListe = new ZusammenfassungElementListe();
                int i = 0;
                foreach (KeyValuePair<string, object> zeileKeyValue in zeileHash)
                {
                    ZusammenfassungElement zusammenfassungElement = new ZusammenfassungElement();

                    // Columns are paired with headings by position, so each row must not have more
                    // columns than listeUeberschriften has entries.
                    if (listeUeberschriften[i].datumsfeld)
                    {
                        zusammenfassungElement.wert = Umrechner.umwandlungKulturDatumIntern(zeileKeyValue.Value.ToString());
                    }
                    else if (zeileKeyValue.Value.ToString().StartsWith("wb"))
                    {
                        zusammenfassungElement.wert = SprachDateien.ladeZeichenKetten(zeileKeyValue.Value.ToString().Trim());

                        // If the key has no translation, the raw value is shown instead of an
                        // empty cell.
                        if (zusammenfassungElement.wert.Equals(string.Empty))
                        {
                            zusammenfassungElement.wert = zeileKeyValue.Value.ToString();
                        }
                    }
                    else
                    {
                        zusammenfassungElement.wert = Umrechner.umwandlungKultur(zeileKeyValue.Value.ToString(), true);
                    }
                    // Only the width is set here; ausrichtung keeps its default.
                    zusammenfassungElement.breite = listeUeberschriften[i].relativeBreite;

                    elementListe.Add(zusammenfassungElement);

                    i++;
                }

                lstZusammenf.Add(elementListe);
            }

            return lstZusammenf;
        }

        /// <summary>
        /// Wandelt die geladenen Zeilen anhand der Profilfelder in Zusammenfassungselemente um.
        /// </summary>
        private static ZusammenfassungElementListeListe wandleListUm(List<IDictionary<string, object>> temporaereListe, ZusammenfassungFeldVFPListe lstFelder, ZusammenfassungUeberschriftListe listeUeberschriften)
        {
            ZusammenfassungElementListeListe lstZusammenf = new ZusammenfassungElementListeListe();

            foreach (IDictionary<string, object> zeileHash in temporaereListe)
            {
                ZusammenfassungElementListe elementListe = new ZusammenfassungElementListe();
                int i = 0;
                foreach (KeyValuePair<string, object> zeileKeyValue in zeileHash)
                {
                    // Adds one extra element before each field: a visible "|" when the field is a
                    // separator, otherwise an empty spacer. A row therefore holds two elements per
                    // field.
                    elementListe.fuegeTrennerHinzu(lstFelder[i].trenner);

                    ZusammenfassungElement zusammenfassungElement = new ZusammenfassungElement
                    {
                        wert = ZusammenfassungFeldXML.setzeWert(lstFelder[i].zusammenfassungFeld, zeileKeyValue.Value.ToString()),
                        ausrichtung = ZusammenfassungFeldXML.holeAusrichtung(lstFelder[i].zusammenfassungFeld)
                    };

                    elementListe.Add(zusammenfassungElement);
                    i++;
                }

                // Widths are assigned by element index, spacers included, so listeUeberschriften
                // needs one entry per element, twice the number of fields.
                for (int i2 = 0; i2 < elementListe.Count; i2++)
                {
                    elementListe[i2].breite = listeUeberschriften[i2].relativeBreite;
                }

                lstZusammenf.Add(elementListe);
            }

            return lstZusammenf;
        }
    }
}
