/*
 * Holds one note for a patient on an examination date, with a flag marking it as a phone note and
 * a stored count of calls held. It reads, checks and stores these records through
 * DatenbehaelterUntersuchungsdaten, with NotizenListe as the list type. Setting the flag or the
 * count also reports the computed labels bezeichnungTelefon and bezeichnungNotiz, which are
 * rebuilt from language strings on every read. setzeArt derives the flag from a Verlauf, and
 * validierung checks the note text against the count. speichereNotizen merges the note's XML with
 * an optional Telemedizinkontakt's XML before a single save call.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;
using System.Windows;
using System.Xml;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Bibliotheksklasse Klasse Notizen
    /// </summary>	
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(NotizenListe))]
    [Vektor("vktNotiz")]
    [Woerterbucheintrag("wbNotiz")]
    public class Notizen : BasisUntersuchungsdatenPatient
    {
        //--------------------------------------------------------------------
        // Schnittstelle - eigene Eigenschaften
        //-------------------------------------------------------------------
        private string _notiz = "";
        [DataMember(Name = "notiz")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbNotiz")]
        [ZeichenkettenKonvertierung]
        public string notiz
        {
            get
            {
                return _notiz;
            }
            set
            {
                _notiz = value;
            }
        }

        private Boolean _istTelefongespraech;
        [DataMember(Name = "telefon")]

        public Boolean istTelefongespraech
        {
            get
            {
                return _istTelefongespraech;
            }
            set
            {
                _istTelefongespraech = value;
                // Both bezeichnungTelefon and bezeichnungNotiz are computed from this flag, so
                // they are reported as changed together with it.
                HinweisEigenschaftGeaendert(nameof(istTelefongespraech));
                HinweisEigenschaftGeaendert(nameof(bezeichnungTelefon));
                HinweisEigenschaftGeaendert(nameof(bezeichnungNotiz));
            }
        }

        private int _anzahlTelefongespraeche;
        [DataMember(Name = "gespraeche")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAnzahlGefuehrteGespraeche")]
        public int anzahlTelefongespraeche
        {
            get
            {
                // While validierungErlaubt is true, a note that is not a phone note reads as 0
                // calls whatever is stored; the stored value is kept and shows again once the flag
                // is set.
                if (validierungErlaubt && !istTelefongespraech)
                {
                    return 0;
                }
                return _anzahlTelefongespraeche;
            }
            set
            {
                _anzahlTelefongespraeche = value;
                // bezeichnungTelefon contains the count, so it is reported as changed as well.
                HinweisEigenschaftGeaendert(nameof(anzahlTelefongespraeche));
                HinweisEigenschaftGeaendert(nameof(bezeichnungTelefon));
            }
        }

        [KopierenNichtErlaubt]
        public string bezeichnungTelefon => holeBezeichnungTelefon();

        [KopierenNichtErlaubt]
        public string bezeichnungNotiz => holeBezeichnungNotiz();

        /// <summary>
        /// Für die interne Verwendung in dieser Programmschicht
        /// </summary>
        public static String _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblNotizen");
        [KopierenNichtErlaubt]
        public override Boolean istVonVerlaufAbhaenging => true;
        [KopierenNichtErlaubt]
        public override String xmlAlias => BEZEICHNUNGXMLALIAS;
        /// <summary>
        /// Returns the static table name, which is loaded once from the language files under the
        /// key tblNotizen and shared by all instances.
        /// </summary>
        [KopierenNichtErlaubt]
        public override String bezeichnungTabelle => _bezeichnungTabelle;
        //--------------------------------------------------------------------
        // konstruktoren
        //-------------------------------------------------------------------

        public Notizen()
        {
        }

        /// <summary>
        /// Sets only the patient number and the examination date; the other fields keep their
        /// initial values (empty note, no phone call, count 0).
        /// </summary>
        public Notizen(int patNum, DateTime untersdat)
        {
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

        #region Methoden der Datenbasis


        public static String ProzedurDatenLaden = "datenzugriff";
        //------------------------------------------
        // Validierung
        //-----------------------------------------
        /// <summary>
        /// Validiert die Eingabe.
        /// </summary>        
        /// <returns></returns>
        public Boolean validierung()
        {
            // Fails only for a phone note with non-blank text and a count of 0. For example, flag
            // true, notiz " x " and count 0 shows the warning and returns false, while blank text
            // or a count of 2 passes. The flag test keeps ordinary notes from failing.
            if (istTelefongespraech && notiz.Trim() != "" && anzahlTelefongespraeche == 0)
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungNotizenAnzahlGespraeche"),
                        SprachDateien.ladeZeichenKetten("wbEingabeFehlend"));
                return false;
            }
            return true;
        }

        public void setzeArt(Verlauf verl)
        {
            // The flag starts as true and is cleared only when a Verlauf is given whose art is not
            // telemedizin, so a null Verlauf yields a phone note.
            istTelefongespraech = true;
            if (verl != null && verl.art != AuflistungenVerlauf.artUntersuchung.telemedizin)
            {
                istTelefongespraech = false;
            }
        }

        private String holeBezeichnungTelefon()
        {
            if (!istTelefongespraech)
            {
                return String.Empty;
            }
            // The count is put in front of the word; for example, 1 gives "1 " plus the
            // wbGespraech text, and 3 gives "3 " plus the wbGespraeche text.
            string AntwortText = anzahlTelefongespraeche + " ";
            switch (anzahlTelefongespraeche)
            {
                // Case 0 replaces the text instead of appending to it, so no number is shown, only
                // the plural wbGespraeche text.
                case 0:
                    AntwortText = SprachDateien.ladeZeichenKetten("wbGespraeche");
                    break;
                case 1:
                    AntwortText += SprachDateien.ladeZeichenKetten("wbGespraech");
                    break;
                default:
                    AntwortText += SprachDateien.ladeZeichenKetten("wbGespraeche");
                    break;
            }
            return AntwortText;
        }

        private String holeBezeichnungNotiz()
        {
            // Phone notes use the language key wbTelefonnotiz; all other notes use wbNotiz.
            String bezeichnung = "wbNotiz";
            if (istTelefongespraech)
            {
                bezeichnung = "wbTelefonnotiz";
            }
            return SprachDateien.ladeZeichenKetten(bezeichnung);
        }

        protected override void setzeStandardwerte()
        {
            // leer
        }

        #endregion

        #region Datenschnittstelle

        //---------------------------------------------------------------------
        // Laden eines einzelnen Datensatzes
        //---------------------------------------------------------------------
        public static Notizen ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<NotizenListe, Notizen>(stamm, datum, signatur);
        }

        public static NotizenListe ladeNotizenListe(int patNum)
        {
            // Loads all notes for the patient and sorts them newest date first before returning
            // them.
            NotizenListe liste = DatenbehaelterUntersuchungsdaten.ladeDatensatzListe<NotizenListe, Notizen>(patNum, "datenzugriff");
            liste.sortiereDatumAbsteigend();
            return liste;
        }


        /// <summary>
        /// Stellt fest, ob ein Datensatz für einen Patienten an einem bestimmten Datum schon vorhanden ist.
        /// </summary>
        /// <param name="patNum"></param>
        /// <param name="datum"></param>
        /// <returns></returns>
        public static Boolean istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<NotizenListe, Notizen>(patNum, datum);
        }

        public static TerminListe ladeDaten(int patNum)
        {
            // The static handler on Termin is set before loading, so the load below runs with
            // Termin.setzeNotizen as the current handler; it stays in that static field until
            // something else replaces it.
            Termin._handlerTerminUntermaske = new Termin.SetzenUntermaskeHandler(Termin.setzeNotizen);
            return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<NotizenListe, Notizen>(patNum, "");
        }

        public static void speichereDatensatz(Notizen datensatz)
        {
        }

        //-------------------------------------------------------------------------
        // Speichert den Inhalt eines BN-Datensatzes
        //-------------------------------------------------------------------------
        public static void speichereNotizen(Notizen datensatz, Telemedizinkontakt telemedizinkontakt)
        {
            // Returns without saving when neither the note nor the contact holds data; a note
            // without data is still saved when the contact holds data.
            if (!datensatz.pruefeObDatenEingetragen())
            {
                if ((telemedizinkontakt == null) || (!telemedizinkontakt.pruefeObDatenEingetragen()))
                {
                    return;
                }
            }
            // A contact holding data forces the phone flag on before the storage container is
            // created from datensatz, whose XML is read next.
            if ((telemedizinkontakt != null) && (telemedizinkontakt.pruefeObDatenEingetragen()))
            {
                datensatz.istTelefongespraech = true;
            }
            DatenbehaelterDBF<NotizenListe, Notizen> behaelterNotizen =
                DatenbehaelterUntersuchungsdaten.erstelleBehalterSpeicherung<NotizenListe, Notizen>(datensatz, String.Empty, "speicheredatensatz", "");
            XmlDocument docNotizen = new XmlDocument();
            docNotizen.LoadXml(behaelterNotizen.xmlAustausch);
            // The contact's XML is appended whenever a contact object is passed, even one without
            // data, as long as the check above did not return.
            if (telemedizinkontakt != null)
            {
                DatenbehaelterDBF<TelemedizinkontaktListe, Telemedizinkontakt> behaelterTelemedizinkontakt =
                    new DatenbehaelterDBF<TelemedizinkontaktListe, Telemedizinkontakt>();
                TelemedizinkontaktListe telemedizinkontaktTemp = new TelemedizinkontaktListe() { telemedizinkontakt };
                behaelterTelemedizinkontakt.erstelleZuSpeicherndeZeichenkette(telemedizinkontaktTemp);
                XmlDocument docTelemedizinkontakt = new XmlDocument();
                docTelemedizinkontakt.LoadXml(behaelterTelemedizinkontakt.xmlAustausch);
                docNotizen = BasisUntersuchungsdatenPatient.fuegeXMLAn(docNotizen, docTelemedizinkontakt);
            }
            // The merged document replaces the container's XML, so the single speichereDaten call
            // writes the note and the contact together.
            behaelterNotizen.xmlAustausch = docNotizen.OuterXml;
            behaelterNotizen.speichereDaten();
        }

        public static void aendereUntersuchungsdatum(Notizen datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<NotizenListe, Notizen>(datensatz);
        }

        #endregion
    }
}
