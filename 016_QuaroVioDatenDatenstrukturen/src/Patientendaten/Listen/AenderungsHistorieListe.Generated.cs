/*
 * Prepares change-history entries for display by running four private steps over their alterWert
 * values, in the order set by bearbeiteEintraege. It first makes sure a "neu angelegt" entry
 * exists, or appends a blank entry if it does not. It then shifts every value one entry down.
 * Finally it reformats dates when istDatumsFeld is set, and translates values when
 * optionAuswahlListe is assigned. The four properties are read by these steps, so they must be set
 * before bearbeiteEintraege is called.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Serialized as a collection named VFPData with an empty XML namespace.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class AenderungsHistorieListe : List<QuaroVio.Daten.Datenstrukturen.Patientendaten.AenderungsHistorie>
    {

        #region Properties

        /// <summary>
        /// Stays at the enum default Visible until setzeNeuangelegt finds a "neu angelegt" entry
        /// and sets it to Hidden.
        /// </summary>
        private Visibility _eintragNeuAnlegenNichtDa;
        public Visibility eintragNeuAnlegenNichtDa {
            get {
                return _eintragNeuAnlegenNichtDa;
            }
            set {
                _eintragNeuAnlegenNichtDa = value;
            }
        }

        /// <summary>
        /// When true, datumUmwandlung rewrites every parseable value as a short date.
        /// </summary>
        private bool _istDatumsFeld;
        public bool istDatumsFeld {
            get {
                return _istDatumsFeld;
            }
            set {
                _istDatumsFeld = value;
            }
        }

        /// <summary>
        /// When not null, auswahlOptionSetzen translates every value through this option together
        /// with pfadAnzeige.
        /// </summary>
        private AuswahlOption _optionAuswahlListe;
        public AuswahlOption optionAuswahlListe {
            get {
                return _optionAuswahlListe;
            }
            set {
                _optionAuswahlListe = value;
            }
        }

        private string _pfadAnzeige;
        public string pfadAnzeige {
            get {
                return _pfadAnzeige;
            }
            set {
                _pfadAnzeige = value;
            }
        }
        #endregion

        /// <summary>
        /// Änderungshistorie Liste bearbeiten
        /// </summary>
        public void bearbeiteEintraege() {
            // Order matters: the blank entry must exist before the shift so that the last value
            // moves into it, and formatting then works on the shifted values.
            this.setzeNeuangelegt();
            this.setzeEintraegeNeu();
            this.datumUmwandlung();
            this.auswahlOptionSetzen();
        }

        /// <summary>
        /// Erstes Änderungshistorie Element bearbeiten wenn Eintrag geändert wird und Button gedrückt wird
        /// </summary>
        public void setzeErstesListenElement(string aktuellerWert)
        {
            // Requires at least one entry, because on an empty list the indexer throws
            // ArgumentOutOfRangeException.
            this[0].alterWert = aktuellerWert;
        }

        /// <summary>
        /// Neuanlage aufrufen
        /// </summary>
        private void setzeNeuangelegt()
        {
            // An empty list is left unchanged, and no entry is appended.
            if (this.Count > 0)
            {
                QuaroVio.Daten.Datenstrukturen.Patientendaten.AenderungsHistorie aenderung = this.Where(x => x.alterWert.ToLower() == "neu angelegt").FirstOrDefault();
                if (aenderung != null)
                {
                    aenderung.vorlageGrafikNeuAnlegen = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeRessource<ControlTemplate>("vktHinzufuegen");
                    this.eintragNeuAnlegenNichtDa = Visibility.Hidden;
                }
                else
                {
                    // With no "neu angelegt" entry, a blank entry is appended, and the following
                    // shift fills it with the previous last value.
                    QuaroVio.Daten.Datenstrukturen.Patientendaten.AenderungsHistorie neu = new QuaroVio.Daten.Datenstrukturen.Patientendaten.AenderungsHistorie();
                    this.Add(neu);
                }
            }
        }

        /// <summary>
        /// Bearbeitet die Einträge der Liste so, dass bei Aufruf der Änderungshistorie des letzte Wert angezeigt wird
        /// </summary>
        private void setzeEintraegeNeu()
        {
            // Runs backwards so that each copy reads a value that has not yet been overwritten,
            // while index 0 keeps its own value. Example: A, B, C becomes A, A, B.
            for (int liste = this.Count - 1; liste >= 1; liste--)
            {
                this[liste].alterWert = this[liste - 1].alterWert;
            }
        }

        /// <summary>
        /// Datum aus String WErt umwandeln
        /// </summary>
        private void datumUmwandlung()
        {
            if (this.istDatumsFeld)
            {
                this.ForEach(x =>
                {
                    DateTime datum;
                    // Values that do not parse stay unchanged, and both parsing and output use the
                    // current culture.
                    if (DateTime.TryParse(x.alterWert, out datum))
                    {
                        x.alterWert = datum.ToShortDateString();
                    }
                });
            }
        }

        /// <summary>
        /// Bearbeitet bei Mehrfachauswahl die Anzeige und den Wert Fuer die Änderungshistorie
        /// </summary>
        private void auswahlOptionSetzen() {
            if (this.optionAuswahlListe != null) {
                this.ForEach(x => {
                    // Each value is replaced by whatever the lookup returns for the option,
                    // pfadAnzeige and the current value.
                    x.alterWert = QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAnzeigeAenderungshistorieDatenbank(this.optionAuswahlListe, this.pfadAnzeige, x.alterWert);
                });
            }

        }

    }
}
