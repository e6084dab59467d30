using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Telemedizin;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Klasse Telemedizinkontakt
    /// Kontaktdaten Telemedizin, vfpbasisuntersuchungsdaten
    /// </summary>
    /// 
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [KlassenListe(typeof(TelemedizinkontaktListe))]
    [DatenVonPatient]
    [Woerterbucheintrag("wbTelemedizinKontakt")]
    public class Telemedizinkontakt : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// Backing field for artKontaktTelemedizin, which is what artKontaktTelemedizinSrl reads
        /// and writes.
        /// </summary>
        private QuaroVio.Daten.AuswahlOptionen.Klassen.Telemedizin.ArtKontakt _artKontaktTelemedizin;
        private QuaroVio.Daten.AuswahlOptionen.Klassen.Telemedizin.UhrzeitKontakt _uhrzeitKontaktTelemedizin;

        #region Properties

        /// <summary>
        /// Property für das Attribut "kontart": Art des Kontaktes (persönlich, Telefon, Notiz, von Telemedizin-Server)
        /// </summary>
        [DataMember(Name = "kontart")]
        [Woerterbucheintrag("wbTelemedizinKontakt", "wbTelemedizinKontaktArt", artWoerterbuchErsetzung.medikation)]
        public string artKontaktTelemedizinSrl
        {
            // The serialized form of "kontart" is the option's stored value. Reading and writing
            // it always goes through the typed artKontaktTelemedizin property.
            get => AuswahlOption.holeAuswahlSpeicherWert(artKontaktTelemedizin);
            // Parsing the stored value sets the typed property, so deserializing also raises the
            // change notification for artKontaktTelemedizin.
            set => artKontaktTelemedizin = ArtKontakt.holeOption(value);
        }

        /// <summary>
        /// Property für das Attribut "kontart": Art des Kontaktes (persönlich, Telefon, Notiz, von Telemedizin-Server)
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTelemedizinKontakt", "wbTelemedizinKontaktArt", artWoerterbuchErsetzung.medikation)]
        public ArtKontakt artKontaktTelemedizin
        {
            // Only the typed property raises change notification, and the notification name must
            // match the property name for bindings to refresh.
            get { return _artKontaktTelemedizin; }
            set { _artKontaktTelemedizin = value; HinweisEigenschaftGeaendert("artKontaktTelemedizin"); }
        }


        /// <summary>
        /// Property für das Attribut "uhrzeit": Anlegenzeit des Telemedizinkontaktes
        /// </summary>
        [DataMember(Name = "uhrzeit")]
        [Woerterbucheintrag("wbTelemedizinKontakt", "wbUhrzeit", artWoerterbuchErsetzung.medikation)]
        public string uhrzeitKontaktTelemedizinSrl
        {
            // Serialized counterpart of "uhrzeit". It goes through the property spelled
            // uhrzeitKontanktTelemedizin, not the field.
            get => AuswahlOption.holeAuswahlSpeicherWert(uhrzeitKontanktTelemedizin);
            // Incoming XML values are turned into an UhrzeitKontakt option here, so
            // deserialization passes through the notifying setter.
            set => uhrzeitKontanktTelemedizin = UhrzeitKontakt.holeOption(value);
        }

        /// <summary>
        /// Property für das Attribut "uhrzeit": Anlegenzeit des Telemedizinkontaktes
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTelemedizinKontakt", "wbUhrzeit", artWoerterbuchErsetzung.medikation)]
        public UhrzeitKontakt uhrzeitKontanktTelemedizin
        {
            get => _uhrzeitKontaktTelemedizin;
            set
            {
                // The notification string has to match the property name exactly, including its
                // spelling uhrzeitKontanktTelemedizin. Otherwise bound views do not update.
                _uhrzeitKontaktTelemedizin = value; HinweisEigenschaftGeaendert("uhrzeitKontanktTelemedizin");
            }
        }

        /// <summary>
        /// der Kontakt bezieht sich auf das Folgeprozedere in der nachbehandelnden Praxis, ist bei entsprechenden Patienten von Verlauf vorhanden
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging { get => true; }

        /// <summary>
        /// Alias für die Datenbanktabelle, in die Daten geschrieben werden
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias { get => BEZEICHNUNGXMLALIAS; }

        /// <summary>
        /// Bezeichnung der Tabelle, in die gespeichert wird
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle { get => _bezeichnungTabelle; }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor für Verwendung für XML-Serialisierung
        /// </summary>
        public Telemedizinkontakt()
        {
        }

        /// <summary>
        /// Konstruktor, der bei einer Neuanlage verwendet wird
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="untersdat">Untersuchungsdatum</param>
        public Telemedizinkontakt(int patNum, DateTime untersdat)
        {
            // Patient number and examination date are the key that the load, existence check and
            // date-change calls below work with.
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

        #endregion

        #region Standardwerte setzen

        /// <summary>
        /// Standardwerte aller Eigenschaften setzen
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }

        #endregion

        #region spezielle Funktionen

        /// <summary>
        /// den gewünschten Datensatz mit den gewünschten Daten suchen und laden
        /// </summary>
        /// <param name="stamm">Stammdaten des interessierenden Patienten</param>
        /// <param name="datum">Datum, für das der Datensatz geladen werden soll</param>
        /// <param name="signatur">bei der Anlage vorausgefüllte Standardwerte, normalerweise der Benutzer</param>
        public static Telemedizinkontakt ladeDatensatz(Stamm stamm, DateTime datum, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
            => QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<TelemedizinkontaktListe, Telemedizinkontakt>(stamm, datum, signatur);

        /// <summary>
        /// den gewünschten Datensatz für Bearbeitung über einen Pfad suchen und laden
        /// </summary>
        /// <param name="stamm">Stammdaten des interessierenden Patienten</param>
        /// <param name="datum">Datum in der Datei, in der geladen werden soll</param>
        /// <param name="signatur">bei der Anlage vorausgefüllte Standardwerte, normalerweise der Benutzer</param>
        /// <param name="pfad">Pfad des Datensatzes, der geladen werden soll</param>
        public static Telemedizinkontakt ladeDatensatzPfad(Stamm stamm, DateTime datum, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, string pfad)
        {
            // The record is first located by the new patient number, date and path. The result is
            // then prepared for editing with the same stamm, date and signature.
            return ladeDatensatzFuerBearbeitung<Telemedizinkontakt>(
                    DatenbehaelterUntersuchungsdaten.ladeDatensatz<TelemedizinkontaktListe, Telemedizinkontakt>(stamm.neuePatientennummer, datum, pfad),
                    stamm,
                    datum,
                    signatur);
        }

        #endregion spezielle Funktionen

        #region Schnittstelle zur Datenbank

        #region spezielle Angaben

        /// <summary>
        /// Alias von Prozeduren beim Datenzugriff zum Schreiben und Lesen der Datensätze
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        /// Bezeichnung der Tabelle, in die gespeichert wird
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblNotizen");

        #endregion spezielle Angaben

        #region Datenabruf

        /// <summary>
        /// Prüfen, ob der Datensatz bereits vorhanden ist; Das Untersuchungsdatum muss überprüft werden, weil auch das Datum eines Verlaufes für eine
        /// andere Praxis vorhanden sein kann, wofür aber kein Telemedizin-Kontakt angelegt werden muss.
        /// </summary>
        /// <param name="patNum">die Patientennummer des zu prüfenden Patienten</param>
        /// <param name="datum">Untersuchungsdatum, für das der Datensatz interessiert</param>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // A record counts as present only if the time or the contact type is non-blank after
            // trimming. A row on that date that was created for a course entry of another
            // practice, with both fields empty, does not count.
            string filter = @"(!empty(alltrim(uhrzeit)) OR !empty(alltrim(kontart)))";
            return QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<TelemedizinkontaktListe, Telemedizinkontakt>(patNum, datum, filter);
        }

        #endregion

        #region Datenschreibvorgänge

        /// <summary>
        /// Speichert einen Datensatz in der Datenbank
        /// </summary>
        /// <param name="datensatz">der Datensatz, der gespeichert werden soll</param>
        public static void speichereDatensatz(Telemedizinkontakt datensatz)
        {
        }

        /// <summary>
        /// Untersuchungsdatum ändern
        /// </summary>
        /// <param name="datensatz"></param>
        public static void aendereUntersuchungsdatum(Telemedizinkontakt datensatz)
        {
            // Moves the stored record to the examination date now held in the record. Both generic
            // arguments must stay the Telemedizin list and item types.
            QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<TelemedizinkontaktListe, Telemedizinkontakt>(datensatz);
        }
        #endregion

        #endregion

    }
}
