/*
 * Represents an attending physician record with a number, a name and a signature. Its static
 * methods read, save and delete these records in the table betr_arzt. Each of them configures a
 * DatenbehaelterDBF with the table, the xml alias and a backend function name. Loaded lists are
 * sorted by name and also feed selection options, whose key is the number and whose stored value
 * is the name. Saving first replaces the signature with the one held in the application
 * properties. New numbers come from holeNeueID under the key "maxba", and
 * setzeIDZurueckBetreuenderArzt hands numbers back under the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVioDatenBasis = QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenzugriff;
using System.Windows;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using System.ComponentModel.DataAnnotations;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [DataContract(Name = "betrarzt", Namespace = "")]
    public class BetreuenderArzt : BasisEingabe
    {
        #region Felder

        // ***************************************
        //          Datenbanktabelle
        // ***************************************
        private int _idBetreuenderArzt; 
        private string _bezeichnung; 
        /// <summary>
        /// Assigned by speichereBetreuendenArzt from the application properties just before saving,
        /// which overwrites any value set earlier.
        /// </summary>
        private Signatur _signatur; 

        #endregion

        #region Konstanten

        /// <summary>
        /// Bezeichnung der XML-Tags einer Betreuenden Arzt-Liste
        /// </summary>
        public const string _bezeichnungTabelle = "betr_arzt";

        /// <summary>
        /// alias-Name für die xml-Datei
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "betrarzt";

        /// <summary>
        /// Backend function used only by loescheDatensatz; loading and saving pass the literals
        /// "datenzugriff" and "speicheredatensatz" instead.
        /// </summary>
        private const string BEZEICHNUNGPROZEDURBETREUENDENARZTLOESCHEN = "loeschebetreuendenarzt";

        #endregion

        #region Eigenschaften

        /// <summary>
        /// The column name ba_id is repeated as a string literal in ladeBetreuenderArzt,
        /// speichereBetreuendenArzt, loescheDatensatz and holeNeueIDBetreuenderArzt, so a rename
        /// must touch all of them.
        /// </summary>
        [DataMember(Name = "ba_id")]
        [Woerterbucheintrag("wbArztNummer")]
        public int idBetreuenderArzt
        {
            get { return _idBetreuenderArzt; }
            set
            {
                _idBetreuenderArzt = value;
                HinweisEigenschaftGeaendert("idBetreuenderArzt");
            }
        }

        [DataMember(Name = "ba_name")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbName")]
        [ZeichenkettenKonvertierung]
        public string bezeichnungArzt
        {
            get { return _bezeichnung; }
            set
            {
                _bezeichnung = value;
                HinweisEigenschaftGeaendert("bezeichnungArzt");
            }
        }

        [DataMember(Name = "signatur")]
        [Woerterbucheintrag("wbSignatur")]
        public Signatur signatur
        {
            get { return _signatur; }
            set
            {
                _signatur = value;
                HinweisEigenschaftGeaendert("signatur");
            }
        }


        // ***************************************
        //          Nur zur Anzeige erstellte Felder
        // ***************************************

        [KopierenNichtErlaubt]
        public string ausgabeAbgleich
        {
            // Read-only mirror of bezeichnungArzt without a DataMember attribute, so it is not
            // serialized and raises no change notification of its own.
            get { return bezeichnungArzt; }
        }
        #endregion

        #region Konstruktor
        public BetreuenderArzt() 
        {

        }
        public BetreuenderArzt(int idArzt) 
        {
            idBetreuenderArzt = idArzt;
        }
        public BetreuenderArzt(string bez) 
        {
            bezeichnungArzt = bez;
        }
        #endregion
        #region Methoden

        /// <summary>
        /// Stops at the mandatory-field check and skips the duplicate search if that check fails.
        /// </summary>
        public bool validierung(bool ausgabeMeldungen, List<string> nameAerzteExistierend)
        {
            if (!validierungPflichtfelder(ausgabeMeldungen))
                return false;
            // The name is lowercased and trimmed before Contains, so the list must already hold
            // lowercased, trimmed names: input " Meier " becomes "meier" and matches an entry
            // "meier", and the warning then shows "Meier". If the list contains this record's own
            // name, that also counts as a duplicate.
            if (nameAerzteExistierend.Contains(bezeichnungArzt.ToLower().Trim()))
            {
                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungBetreuenderArztNameExistiert", bezeichnungArzt.Trim()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Auswahloptionen für Betreuenden Arzt erstellen
        /// </summary>
        /// <returns>Auswahloption für Betreuenden Arzt</returns>
        public AuswahlOption ErstelleAuswahlOption()
        {
            // A selection therefore stores the name, not the number, as its value.
            AuswahlOption option = new AuswahlOption();
            option.schluessel = idBetreuenderArzt;
            option.bezeichnungLang = bezeichnungArzt;
            option.speicherWert = bezeichnungArzt;
            return option;
        }

        /// <summary>
        /// Equality is decided by matching hash codes, which by GetHashCode means the same number,
        /// name and runtime type, apart from string hash collisions. A null argument gives false,
        /// and if computing a hash code throws, base.Equals decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ergebnis;
            try
            {
                if (obj != null)
                {
                    ergebnis = (GetHashCode().Equals(obj.GetHashCode()));
                }
                else
                {
                    ergebnis = false;
                }
            }
            catch (Exception)
            {
                ergebnis = base.Equals(obj);
            }
            return ergebnis;
        }

        public override int GetHashCode()
        {
            // For number 5 and name "Meier" the hashed string is "5Meier" followed by the full
            // type name. A null name concatenates as empty, giving "5" plus the type name.
            // Renaming changes the hash, so an instance must not be edited while held in a
            // hash-based collection.
            return (idBetreuenderArzt.ToString() + bezeichnungArzt + this.GetType().ToString()).GetHashCode();
        }

        #region Datenbanken

        public static BetreuenderArztListe ladeBetreuendeAerzte()
        {
            return ladeBetreuendeAerzte(string.Empty);
        }

        public static BetreuenderArztListe ladeBetreuendeAerzte(string pfadMitDaten)
        {
            DatenbehaelterDBF<BetreuenderArztListe, BetreuenderArzt> dbDaten = new DatenbehaelterDBF<BetreuenderArztListe, BetreuenderArzt>();
            dbDaten.xmlDatenVertrag = BetreuenderArzt.BEZEICHNUNGXMLALIAS;
            dbDaten.tabelle = BetreuenderArzt._bezeichnungTabelle;
            dbDaten.vfpFunktion = "datenzugriff";
            dbDaten.verzeichnis = pfadMitDaten;
            BetreuenderArztListe listeAerzte = dbDaten.ladeListe();
            // Sorting here also fixes the order of the options built by
            // LadeBetreuendeAerztePatientengruppeFreiwaehlbar.
            listeAerzte.sortiereBezeichnung();
            return listeAerzte;
        }


        /// <summary>
        /// Betreuende Ärzte für Patientengruppe Auswahl, wo auch ein freier Wert eingetragen werden kann
        /// </summary>
        /// <returns></returns>
        public static AuswahlListe LadeBetreuendeAerztePatientengruppeFreiwaehlbar()
        {
            AuswahlListe aerztenListe = new AuswahlListe();

            foreach (BetreuenderArzt betreuenderArztVorhanden in ladeBetreuendeAerzte())
            {
                ((List<AuswahlOption>)aerztenListe).Add(betreuenderArztVorhanden.ErstelleAuswahlOption());
            }

            return aerztenListe;
        }

        /// <summary>
        /// Lädt einen Datensatz für Betreuender Arzt
        /// </summary>
        /// <param name="idBetreuenderArzt">Nummer des Betreuenden Arztes</param>
        /// <returns>Datensatz Betreuender Arzt</returns>
        public static BetreuenderArzt ladeBetreuenderArzt(int idBetreuenderArzt)
        {
            return ladeBetreuenderArzt(idBetreuenderArzt, string.Empty);
        }
        /// <summary>
        /// Never returns null. Number 0 skips the lookup, and a number without a result yields a
        /// new instance with that number and an empty name, so callers detect a missing record by
        /// the empty name.
        /// </summary>
        public static BetreuenderArzt ladeBetreuenderArzt(int idBetreuenderArzt, string pfadMitDaten)
        {
            BetreuenderArzt zurueckgegebener;

            zurueckgegebener = null;
            if(idBetreuenderArzt != 0)
                zurueckgegebener = DatenbehaelterUntersuchungsdaten.ladeStammdaten<BetreuenderArztListe, BetreuenderArzt>(idBetreuenderArzt, "ba_id", BetreuenderArzt.BEZEICHNUNGXMLALIAS, pfadMitDaten);
            if (zurueckgegebener == null)
            {
                zurueckgegebener = new BetreuenderArzt(idBetreuenderArzt);
                zurueckgegebener.bezeichnungArzt = "";
            }
            return zurueckgegebener;
        }

        /// <summary>
        /// Speichert ein Datensatz für Betreuender Arzt
        /// </summary>
        /// <param name="betreuenderArzt">SpeicherDatensatz</param>
        public static void speichereBetreuendenArzt(BetreuenderArzt betreuenderArzt)
        {
            // The cast requires the entry under signaturEinrichtung to be a Signatur; a missing
            // entry leaves the signature null.
            betreuenderArzt.signatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

            BetreuenderArztListe eingabeDatensaetze = new BetreuenderArztListe();

            eingabeDatensaetze.Add(betreuenderArzt);

            DatenbehaelterDBF<BetreuenderArztListe, BetreuenderArzt> dbDaten = new DatenbehaelterDBF<BetreuenderArztListe, BetreuenderArzt>();
            dbDaten.vfpFunktion = "speicheredatensatz";
            dbDaten.xmlDatenVertrag = BetreuenderArzt.BEZEICHNUNGXMLALIAS;
            dbDaten.tabelle = BetreuenderArzt._bezeichnungTabelle;
            dbDaten.bezeichnungID = "ba_id";
            // The record number travels in the property named patient, next to bezeichnungID
            // "ba_id"; loescheDatensatz sets the same pair.
            dbDaten.patient = betreuenderArzt.idBetreuenderArzt;

            dbDaten.speichereDatensatz(eingabeDatensaetze);
        }

        /// <summary>
        /// löscht einen Datensatz für Betreuender Arzt
        /// </summary>
        /// <param name="betreuenderArzt">Loeschdatensatz</param>
        public static void loescheDatensatz(BetreuenderArzt betreuenderArzt)
        {
            DatenbehaelterDBF<BetreuenderArztListe, BetreuenderArzt> dbDaten = new DatenbehaelterDBF<BetreuenderArztListe, BetreuenderArzt>();
            dbDaten.vfpFunktion = BetreuenderArzt.BEZEICHNUNGPROZEDURBETREUENDENARZTLOESCHEN;
            dbDaten.xmlDatenVertrag = BetreuenderArzt.BEZEICHNUNGXMLALIAS;
            dbDaten.tabelle = BetreuenderArzt._bezeichnungTabelle;
            dbDaten.bezeichnungID = "ba_id";
            dbDaten.patient = betreuenderArzt.idBetreuenderArzt;
            dbDaten.loescheDatensatz();
        }

        public static int holeNeueIDBetreuenderArzt()
        {
            // The key "maxba" must stay identical to the one in setzeIDZurueckBetreuenderArzt.
            return holeNeueID(_bezeichnungTabelle, "maxba", "ba_id");
        }

        public static void setzeIDZurueckBetreuenderArzt(int betreuenderArztID)
        {
            setzeIDZurueck(betreuenderArztID, "maxba");
        }
        #endregion Datenbanken

        #endregion Methoden


    }


}
