/*
 * Holds one change-history record and loads whole lists of them. Each property maps onto a field
 * of the serialized record through its DataMember name, and each carries a Woerterbucheintrag key.
 * The static ladeDaten sets up a DatenbehaelterDBF with the call name and filter values, lets it
 * load an AenderungsHistorieListe, stores three display settings on that list and only then calls
 * bearbeiteEintraege on it. The setters here only store their value and raise no change notice.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;
using System.Windows.Controls;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Nutzt den VergleichTabelleGespeichert, um die jeweils letzten Änderungen im Feld, falls es abweichend ist, in einer Änderungshistorie anzuzeigen.
    /// </summary>
    [DataContract(Name = "aendhist", Namespace = "")]
    public class AenderungsHistorie : BasisEingabe
    {
        /// <summary>
        /// Same text as the DataContract name; ladeDaten hands it to the loader as xmlDatenVertrag.
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "aendhist";

        private DateTime? _untersuchungsdatum;
        private int _patientennummer;
        private DateTime? _zeitstempelAenderung;
        private string _benutzername;
        private string _dpvVersion;
        private string _alterWert;
        private string _alterWertLang;
        private string _datei;
        private string _feldname;
        private ControlTemplate _vorlageGrafikNeuAnlegen;

        /// <summary>
        /// The date is serialized as a string. The getter formats untersuchungsdatum through
        /// Umrechner.holeDatum and the setter parses back through Umrechner.setzeDatum, so both
        /// properties share the single field _untersuchungsdatum.
        /// </summary>
        [DataMember(Name = "auf_dat")]
        [Woerterbucheintrag("wbUntersuchungsdatum")]
        public string untersuchungsdatumSrl
        {
            get
            {
                return Umrechner.holeDatum(untersuchungsdatum);
            }
            set
            {
                untersuchungsdatum= Umrechner.setzeDatum(value);
            }
        }

        /// <summary>
        /// Typed view of the same date; it has no DataMember, so only untersuchungsdatumSrl takes
        /// part in serialization.
        /// </summary>
        [Woerterbucheintrag("wbUntersuchungsdatum")]
        public DateTime? untersuchungsdatum
        {
            get
            {
                return _untersuchungsdatum;
            }
            set
            {
                _untersuchungsdatum = value;
            }
        }

        [DataMember(Name = "pat_nr")]
        [Woerterbucheintrag("wbPatientennummer")]
        public int patientennummer
        {
            get
            {
                return _patientennummer;
            }
            set
            {
                _patientennummer = value;
            }
        }

        [DataMember(Name = "aenddate")]
        [Woerterbucheintrag("wbZeitpunktAenderung")]
        public DateTime? zeitstempelAenderung
        {
            get
            {
                return _zeitstempelAenderung;
            }
            set
            {
                _zeitstempelAenderung = value;
            }
        }

        [DataMember(Name = "anwender")]
        [Woerterbucheintrag("wbBenutzer")]
        public string benutzername
        {
            get
            {
                return _benutzername;
            }
            set
            {
                _benutzername = value;
            }
        }

        [DataMember(Name = "version")]
        [Woerterbucheintrag("wbVersion")]
        public string dpvVersion
        {
            get
            {
                return _dpvVersion;
            }
            set
            {
                _dpvVersion = value;
            }
        }

        [Woerterbucheintrag("wbWertEingegeben")]
        [DataMember(Name = "alterwert")]
        public string alterWert
        {
            get
            {
                return _alterWert;
            }
            set
            {
                _alterWert = value;
            }
        }

        [Woerterbucheintrag("wbWertEingegebenFreitext")]
        [DataMember(Name = "wertlang")]
        public string alterWertLang
        {
            get
            {
                return _alterWertLang;
            }
            set
            {
                _alterWertLang = value;
            }
        }

        [Woerterbucheintrag("wbDateiname")]
        [DataMember(Name = "datei")]
        public string datei
        {
            get
            {
                return _datei;
            }
            set
            {
                _datei = value;
            }
        }

        [Woerterbucheintrag("wbFeldname")]
        [DataMember(Name = "feldname")]
        public string feldname
        {
            get
            {
                return _feldname;
            }
            set
            {
                _feldname = value;
            }
        }

        /// <summary>
        /// WPF ControlTemplate kept on the entry; without a DataMember it is not part of the
        /// serialized record.
        /// </summary>
        public ControlTemplate vorlageGrafikNeuAnlegen
        {
            get
            {
                return _vorlageGrafikNeuAnlegen;
            }
            set
            {
                _vorlageGrafikNeuAnlegen = value;
            }
        }

        /// <summary>
        /// funktionLadeAenderungshistorie names the call, and patNr and untersuchungsdatum become
        /// patient and termin. feld, tabelle, alteTabelle and zusatzFeld fill sonstige1 to
        /// sonstige4 in that order, so swapping arguments changes what the call receives.
        /// datumsFeld, optionAuswahl and anzeigePfad are not sent at all; they only configure the
        /// returned list.
        /// </summary>
        public static AenderungsHistorieListe ladeDaten(string funktionLadeAenderungshistorie, int patNr, DateTime untersuchungsdatum, string feld, string tabelle, string alteTabelle, string zusatzFeld, bool datumsFeld,
                                                        QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption optionAuswahl, string anzeigePfad)
        {
            AenderungsHistorieListe liste = new DatenbehaelterDBF<AenderungsHistorieListe, AenderungsHistorie>
            {
                vfpFunktion = funktionLadeAenderungshistorie,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                patient = patNr,
                termin = untersuchungsdatum,
                sonstige1 = feld,
                sonstige2 = tabelle,
                sonstige3 = alteTabelle,
                sonstige4 = zusatzFeld
            }.ladeListe();
            // These three settings are assigned before bearbeiteEintraege, so they are already in
            // place on the list when that call runs over the loaded entries.
            liste.istDatumsFeld = datumsFeld;
            liste.optionAuswahlListe = optionAuswahl;
            liste.pfadAnzeige = anzeigePfad;
            liste.bearbeiteEintraege();
            return liste;
        }
    }
}
