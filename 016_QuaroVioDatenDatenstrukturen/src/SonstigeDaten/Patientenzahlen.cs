/*
 * Holds one year's patient counts for three types together with a signature, and reads, saves and
 * deletes such records through DatenbehaelterDBF against the table pat_zahlen. Only members marked
 * DataMember are serialized, so the year travels as the number JahrSrl while the screen works with
 * the JahrSWEET option behind it. ladeDaten sorts the loaded records and stamps each with its
 * loaded year in JahrOriginal. SpeichereDaten reads JahrOriginal as the row key in edit mode, so a
 * record being edited should come from ladeDaten. plausibilitaetspruefung checks the input, shows
 * an error message for the first failing check and returns false.
 */
using System;
using System.Xml.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Auflistungen.FehlerReportAuflistungen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.XmlApp;
using System.Runtime.Serialization.Json;
using System.Windows;
using QuaroVio.Daten.Datenzugriff;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenzugriff.DatenspeicherVfpXml;
using QuaroVio.Daten.Datenstrukturen.Auswertungen;

namespace QuaroVio.Daten.Datenstrukturen.SonstigeDaten
{
    /// <summary>
    /// The contract name is the same constant that the three data methods pass as xmlDatenVertrag,
    /// so changing it renames both the serialized element and the contract the container uses.
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    public class Patientenzahlen : BasisEingabe
    {
        #region Bezeichnungskonstanten
        public const string _bezeichnungTabelle = "pat_zahlen";
        public const string BEZEICHNUNGXMLALIAS = "vfppatzahl";
        #endregion

        #region private Membervariablen
        /// <summary>
        /// The year is kept as a selectable option object, and JahrSrl converts it to and from a
        /// plain number.
        /// </summary>
        private JahrSWEET _jahrPatientenzahlen;
        private Signatur _signatur;
        private Int32 _anzahlTyp1;
        private Int32 _anzahlTyp2;
        private Int32 _anzahlTyp3;
        /// <summary>
        /// Holds the year as it was when the record was loaded; it has no DataMember, so it is
        /// never serialized.
        /// </summary>
        private int _jahrOriginal;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// The getter asks AuswahlOption for the option's numeric stored value. The setter looks
        /// the option up by the number's text, for example 2015 becomes "2015" and is passed to
        /// JahrSWEET.holeOption.
        /// </summary>
        [DataMember(Name = "jahr")]
        public Int32 JahrSrl
        {
            get
            {
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(JahrPatientenzahlen);
            }
            set
            {
                JahrPatientenzahlen = JahrSWEET.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// It has no DataMember, so it reaches storage only through JahrSrl. Each setter here
        /// stores the value and then calls HinweisEigenschaftGeaendert with the property's name.
        /// </summary>
        public JahrSWEET JahrPatientenzahlen
        {
            get { return _jahrPatientenzahlen; }
            set 
            { 
                _jahrPatientenzahlen = value;
                HinweisEigenschaftGeaendert("JahrPatientenzahlen");
            }
        }

        [DataMember(Name = "signatur")]
        public Signatur signatur
        {
            get { return _signatur; }
            set
            {
                _signatur = value;
                HinweisEigenschaftGeaendert("signatur");
            }
        }

        [DataMember(Name = "anz_t1")]
        public Int32 AnzahlTyp1
        {
            get { return _anzahlTyp1; }
            set
            {

                _anzahlTyp1 = value;
                HinweisEigenschaftGeaendert("AnzahlTyp1");
            }
        }

        [DataMember(Name = "anz_t2")]
        public Int32 AnzahlTyp2
        {
            get { return _anzahlTyp2; }
            set
            {

                _anzahlTyp2 = value;
                HinweisEigenschaftGeaendert("AnzahlTyp2");
            }
        }

        [DataMember(Name = "anz_t3")]
        public Int32 AnzahlTyp3
        {
            get { return _anzahlTyp3; }
            set
            {

                _anzahlTyp3 = value;
                HinweisEigenschaftGeaendert("AnzahlTyp3");
            }
        }

        public Int32 JahrOriginal
        {
            get { return _jahrOriginal; }
            set
            {
                _jahrOriginal = value;
                HinweisEigenschaftGeaendert("JahrOriginal");
            }
        }
        #endregion

        #region Plausibilitaetspruefung
        public Boolean plausibilitaetspruefung()
        {
            #region Pruefung Jahr Patientenzahlen gewaehlt
            // The year is checked first, with "0" passed along with the option. A failure returns
            // before the counts are looked at.
            if (AuswahlOption.pruefeObWertEingegeben(JahrPatientenzahlen, "0") == false)
            {
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungPatientenzahlenAngabeJahr"), SprachDateien.ladeZeichenKetten("wbJahrPatientenzahlenFehlt"));
                return false;
            }
            #endregion

            #region pruefen ob ueberhaupt eine Patientzaehlung eingetragen ist
            // Only the sum is tested, so a single nonzero type is enough: 0 + 3 + 0 passes, while
            // 0 + 0 + 0 fails. Negative entries can also cancel, so -2 + 2 + 0 fails too.
            if (AnzahlTyp1 + AnzahlTyp2 + AnzahlTyp3 == 0)
            {
                MeldungFehler.meldung(
                    SprachDateien.ladeZeichenKetten("wbMeldungPatientenzahlenAngabePatienten"),
                    SprachDateien.ladeZeichenKetten("wbPatientenzahlenKeineAngegeben"));
                return false;
            }

            #endregion

            return true;
        }
        #endregion

        #region Datenzugriff
        #region Erstelle Liste aus Datenbankdatei
        /// <summary>
        /// Ladet alle Daten der Patientenzahlen aus der Datenbank und gibt eine Liste mit Datensaetzen zurueck
        /// </summary>
        /// <returns>Liste mit den Datensaetzen (PatientenzahlenListe)</returns>
        public static PatientenzahlenListe ladeDaten()
        {

            // Reads through the "datenzugriff" function with the alias, the table and "jahr" as
            // the sort field.
            DatenbehaelterDBF<PatientenzahlenListe, Patientenzahlen> datenbehaelterPatientenzahlen = new DatenbehaelterDBF<PatientenzahlenListe, Patientenzahlen>()
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = Patientenzahlen.BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                sortierFeld = "jahr"
            };
            PatientenzahlenListe liste = datenbehaelterPatientenzahlen.ladeListe();

            // Re-sorts in memory by comparing the option's bezeichnungLang strings. The order
            // therefore follows the label text rather than the numeric year.
            liste.Sort(delegate(Patientenzahlen x, Patientenzahlen y)
            {
                return x.JahrPatientenzahlen.bezeichnungLang.CompareTo(y.JahrPatientenzahlen.bezeichnungLang);
            });

            // fuege das aktuell aus der Datenbank gelesene Jahr hinzu als Originalwert fuer eventuelle spaetere Aenderungen
            foreach (Patientenzahlen patientenzahlen in liste)
            {
                // Records the key the row was loaded under. SpeichereDaten needs it in edit mode
                // to find the stored row after the year has been changed.
                patientenzahlen.JahrOriginal = patientenzahlen.JahrSrl;
            }
            return liste;
        }

        #endregion

        #region Datensatz speichern
        public static void SpeichereDaten(Patientenzahlen datensatz, AuflistungenEingabemasken.modusBearbeitung modus)
        {
            // Replaces any signature on the record with the one stored in the application
            // properties under signaturEinrichtung. A stored object of another type makes the cast
            // throw an InvalidCastException.
            datensatz.signatur = (Signatur)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

            // The record is wrapped in a one-element list because speichereDatensatz takes a list.
            PatientenzahlenListe liste = new PatientenzahlenListe();
            liste.Add(datensatz);

            // bezeichnungID names "jahr" as the key column. The key value itself is set on patient
            // below.
            DatenbehaelterDBF<PatientenzahlenListe, Patientenzahlen> datenbehaelterPatientenzahlen = new DatenbehaelterDBF<PatientenzahlenListe, Patientenzahlen>()
            {
                vfpFunktion = "speicheredatensatz",
                xmlDatenVertrag = Patientenzahlen.BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                bezeichnungID = "jahr"
            };

            // The key passed as patient is the current year for a new record and the year read at
            // load time in edit mode, so a changed year still finds the stored row.
            if (modus == AuflistungenEingabemasken.modusBearbeitung.neu)
            {
                datenbehaelterPatientenzahlen.patient = Convert.ToInt32(datensatz.JahrSrl);
            }
            else
            {
                datenbehaelterPatientenzahlen.patient = Convert.ToInt32(datensatz.JahrOriginal);
            }
            datenbehaelterPatientenzahlen.speichereDatensatz(liste);

        }
        #endregion

        #region Datensatz loeschen

        /// <summary>
        /// Deletion keys on the current JahrSrl, not on JahrOriginal. A year that was changed on
        /// the record but never saved therefore targets the row of the new year.
        /// </summary>
        public static void loescheDatensatz(Patientenzahlen patientenzahlen)
        {
            DatenbehaelterDBF<PatientenzahlenListe, Patientenzahlen> datenbehaelterPatientenzahlen = new DatenbehaelterDBF<PatientenzahlenListe, Patientenzahlen>()
                {
                    vfpFunktion = "loeschedatensatz",
                    xmlDatenVertrag = Patientenzahlen.BEZEICHNUNGXMLALIAS,
                    tabelle = _bezeichnungTabelle,
                    bezeichnungID = "jahr",
                    patient = Convert.ToInt32(patientenzahlen.JahrSrl)
                };
            datenbehaelterPatientenzahlen.loescheDatensatz();
        }
        #endregion
        #endregion
    }
}
