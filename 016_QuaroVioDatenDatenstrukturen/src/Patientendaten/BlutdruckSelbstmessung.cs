/*
 * Holds a patient's self-measured blood pressure, systolic and diastolic in mmHg, with the
 * examination date, mapped to the columns rrsys_pat, rrdia_pat and auf_dat. Each pressure setter
 * checks the new value against the other stored value through the inherited validation and
 * silently drops a rejected value. Loading, the existence check and date changes all delegate to
 * DatenbehaelterUntersuchungsdaten. The existence check counts a record only when at least one
 * pressure is filled.
 */
using System;
using QuaroVioDatenBasis = QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Funktionen.Darstellung;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Ausgabe;
using QuaroVio.Allgemein.BasisKlassen.AnwendungBasisdaten;
using QuaroVio.Allgemein.AttributKlassen.Aende;
using QuaroVio.Allgemein.BasisKlassen.DateiName;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Datenstruktur BlutdruckSelbstmessung
    /// </summary>
    [DatenVonPatient]
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [KlassenListe(typeof(BlutdruckSelbstmessungListe))]
    [Vektor("vktRR")]
    [Woerterbucheintrag("wbBlutdruckSelbstmessung")]
    public class BlutdruckSelbstmessung : BasisUntersuchungsdatenPatient
    {
        private int _blutdruckSelbstmessungSystolisch;
        private int _blutdruckSelbstmessungDiastolisch;
        /// <summary>
        /// Has no DataMember attribute, so it is not part of the data contract.
        /// </summary>
        private double _groesseVerlauf;

        /// <summary>
        /// Bezeichnung der Tabelle
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblVerlauf");
        /// <summary>
        /// Bezeichnung der Prozedur
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";

        #region Eigenschaften

        /// <summary>
        /// Hides the base property with new, so the date is serialized as auf_dat and raises a
        /// change notification. Code holding a reference typed as the base class reaches the base
        /// property and bypasses this setter.
        /// </summary>
        [DataMember(Name = "auf_dat")]
        public new DateTime untersuchungsdatum {
            get => base.untersuchungsdatum;
            set
            {
                base.untersuchungsdatum = value;
                HinweisEigenschaftGeaendert("untersuchungsdatum");
            }
        }

        /// <summary>
        /// Messbereich des Systolischen Blutdrucks in mmHg
        /// </summary>
        [DataMember(Name = "rrsys_pat")]
        [Woerterbucheintrag("wbBlutdruckSelbstmessungSystolisch")]
        [VomBenutzerAenderbar]
        public int blutdruckSelbstmessungSystolisch
        {
            get { return _blutdruckSelbstmessungSystolisch; }
            set
            {
                // The candidate is checked against the diastolic value stored at this moment. On
                // rejection the old value stays and no notification is raised. Because each setter
                // checks against the other field, the result can depend on which value is assigned
                // first.
                if (validiereBlutdruckSystolisch(value, blutdruckSelbstmessungDiastolisch))
                {
                    _blutdruckSelbstmessungSystolisch = value;
                    HinweisEigenschaftGeaendert("blutdruckSelbstmessungSystolisch");
                }
            }
        }

        /// <summary>
        /// Messbereich des Diastolischen Blutdrucks in mmHg
        /// </summary>
        [DataMember(Name = "rrdia_pat")]
        [Woerterbucheintrag("wbBlutdruckSelbstmessungDiastolisch")]
        [VomBenutzerAenderbar]
        public int blutdruckSelbstmessungDiastolisch
        {
            get { return _blutdruckSelbstmessungDiastolisch; }
            set
            {
                // Mirror of the systolic setter. When a DataContractSerializer fills the object
                // without Order settings, members are read alphabetically, so rrdia_pat arrives
                // while the systolic value still holds its default.
                if (validiereBlutdruckDiastolisch(blutdruckSelbstmessungSystolisch, value))
                {
                    _blutdruckSelbstmessungDiastolisch = value;
                    HinweisEigenschaftGeaendert("blutdruckSelbstmessungDiastolisch");
                }
            }
        }

        /// <summary>
        /// Einfügen der Größe aus dem Verlauf
        /// </summary>
        public double groesseVerlauf
        {
            get { return _groesseVerlauf; }
            set
            {
                _groesseVerlauf = value;
                HinweisEigenschaftGeaendert("groesseVerlauf");
            }
        }

        //Ende Eigenschaften View

        // ***************************************
        //          Nur zur Anzeige erstellte Felder
        // ***************************************

        /// <summary>
        /// Gibt an, ob die Untersuchungsdaten von Verlaufsdaten (z.B. Größe) abhänging sind
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            get { return true; }
        }

        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get
            {
                return BEZEICHNUNGXMLALIAS;
            }
        }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            get { return _bezeichnungTabelle; }
        }

        #endregion


        #region Konstruktoren
        public BlutdruckSelbstmessung() : base() { }
        /// <summary>
        /// Both assignments go through the properties, so the date setter raises its change
        /// notification here as well.
        /// </summary>
        public BlutdruckSelbstmessung(int patNum, DateTime untersdat)
        {
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Standardwerte der Klasse setzen
        /// </summary>
        protected override void setzeStandardwerte()
        {

        }



        /// <summary>
        /// Datensatz laden
        /// </summary>
        /// <param name="stamm">Stammdaten</param>
        /// <param name="datum">Datum</param>
        /// <param name="signatur">Signatur</param>
        /// <returns></returns>
        public static BlutdruckSelbstmessung ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            // Loads and prepares in a single delegated call, whereas ladeDatensatzPfad does this
            // in two explicit steps.
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<BlutdruckSelbstmessungListe, BlutdruckSelbstmessung>(stamm, datum, signatur);
        }

        /// <summary>
        /// Datensatz aus Datenpfad laden
        /// </summary>
        /// <param name="stamm">Stammdaten</param>
        /// <param name="datum">Datum</param>
        /// <param name="signatur">Signatur</param>
        /// <param name="pfad">Pfad der Daten</param>
        /// <returns>Datensatz</returns>
        public static BlutdruckSelbstmessung ladeDatensatzPfad(Stamm stamm, DateTime datum, Signatur signatur, string pfad)
        {
            // The raw record is read from the given path by the stamm's neuePatientennummer, not
            // by patnummer. It is then handed with stamm, date and signature to
            // ladeDatensatzFuerBearbeitung, whose result is returned.
            return ladeDatensatzFuerBearbeitung<BlutdruckSelbstmessung>(DatenbehaelterUntersuchungsdaten.ladeDatensatz<BlutdruckSelbstmessungListe, BlutdruckSelbstmessung>(stamm.neuePatientennummer, datum, pfad), stamm, datum, signatur);
        }

        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            string zusatzBedingung;
            // Filter expression passed through to the backend query. A record of that date counts
            // only if rrsys_pat or rrdia_pat is not empty, so rows of that date without either
            // pressure are ignored.
            zusatzBedingung = "(!empty(rrsys_pat) OR !empty(rrdia_pat))";
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<BlutdruckSelbstmessungListe, BlutdruckSelbstmessung>(patNum, datum, zusatzBedingung);
        }

        public static void speichereDatensatz(BlutdruckSelbstmessung datensatz)
        {

        }

        public static void aendereUntersuchungsdatum(BlutdruckSelbstmessung datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<BlutdruckSelbstmessungListe, BlutdruckSelbstmessung>(datensatz);
        }


        #endregion
    }
}
