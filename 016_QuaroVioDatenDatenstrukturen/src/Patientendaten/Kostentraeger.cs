/*
 * Represents a payer record with id, name, postal code, town and street, serialised under the
 * contract name "kosttraeg". Static methods load one payer by id (optionally with a record lock)
 * or by name, load the full list, save, delete, and allocate or release ids through the "maxkost"
 * counter. Loading by id yields a fresh payer carrying the requested id when nothing is found, so
 * only a lock or a name lookup produces null. ausgabeAbgleich builds a one-line label from name,
 * street, postal code and town.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Funktionen.Konvertierer;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [DataContract(Name = "kosttraeg", Namespace = "")]
    [TypeConverter(typeof(KostentraegerKonvertierer))]
    public class Kostentraeger : BasisEingabe
    {
        #region deklarationen

        private int _kostentraegerId;
        private string _kostentraegerName;
        private string _kostentraegerPlz;
        private string _kostentraegerOrt;
        private string _kostentraegerStrasse;
        private bool _idZuruecksetzen;
        #endregion

        #region konstanten

        /// <summary>
        /// Contract name passed to every load and save call; it must equal the DataContract name on
        /// the class, or records cannot be mapped back to this type.
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "kosttraeg";

        private const string BEZEICHNUNGPROZEDURKOSTENTRAEGERLOESCHEN = "loeschekostentraeger";

        #endregion

        #region properties

        [DataMember(Name = "k_id")]
        [Woerterbucheintrag("wbKostentraegernummer")]
        public int kostentraegerId
        {
            get { return _kostentraegerId; }
            set { _kostentraegerId = value; }
        }

        [DataMember(Name = "k_name")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [ZeichenkettenKonvertierung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbName")]
        public string kostentraegerName
        {
            get { return _kostentraegerName; }
            set { _kostentraegerName = value; }
        }
        [DataMember(Name = "k_plz")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPostleitzahlKurz")]
        public string kostentraegerPlz
        {
            get { return _kostentraegerPlz; }
            set { _kostentraegerPlz = value; }
        }
        [DataMember(Name = "k_ort")]
        [ZeichenkettenKonvertierung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbOrt")]
        public string kostentraegerOrt
        {
            get { return _kostentraegerOrt; }
            set { _kostentraegerOrt = value; }
        }
        [DataMember(Name = "k_strasse")]
        [ZeichenkettenKonvertierung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStrasse")]
        public string kostentraegerStrasse
        {
            get { return _kostentraegerStrasse; }
            set { _kostentraegerStrasse = value; }
        }

        /// <summary>
        /// Has no DataMember attribute, so the data contract serialiser neither writes nor reads
        /// it; it lives only in memory.
        /// </summary>
        public bool idZuruecksetzen
        {
            get { return _idZuruecksetzen; }
            set { _idZuruecksetzen = value; }
        }
        /// <summary>
        /// Recomputed on every read from the current field values, so it always reflects the latest
        /// edits.
        /// </summary>
        [KopierenNichtErlaubt]
        public string ausgabeAbgleich { get { return erstelleBeschriftungAbgleich(); } }
        #endregion

        #region konstruktoren
        /// <summary>
        /// A default-constructed payer carries id -1, which loescheKostentraeger treats as "nothing
        /// to delete".
        /// </summary>
        public Kostentraeger() : this(-1) { }

        public Kostentraeger(int kostentraegerID)
        {
            kostentraegerId = kostentraegerID;
        }

        #endregion konstruktoren

        #region validierung

        /// <summary>
        /// Returns false only when validierungPflichtfelder fails; ausgabeMeldung is handed on to
        /// decide whether a message is shown.
        /// </summary>
        public bool validierung(bool ausgabeMeldung)
        {
            bool istValide = true;
            if (!validierungPflichtfelder(ausgabeMeldung))
            {
                return false;
            }
            return istValide;
        }

        #endregion

        #region methoden

        /// <summary>
        /// Copies only id and name; postal code, town and street keep their current values.
        /// </summary>
        public void gleicheKostentraegerAn(Kostentraeger original)
        {
            kostentraegerId = original.kostentraegerId;
            kostentraegerName = original.kostentraegerName;
        }
        public void entsperreKostentraeger()
        {
            // Releases the lock on the row whose k_id column equals this payer's id in the table
            // named by _bezeichnungTabelle.
            DatenbehaelterUntersuchungsdaten.entsperreDatensatz(kostentraegerId, _bezeichnungTabelle, "k_id");
        }

        /// <summary>
        /// The postal code and town are joined by a space and trimmed. For example, postal code
        /// "12345" with an empty town gives "12345", not "12345 ". The result is then passed with
        /// name and street to verbindeZeichenketten with ", " as separator. When all four fields
        /// are null or empty, the label is an empty string.
        /// </summary>
        private string erstelleBeschriftungAbgleich()
        {
            string ausgabe = string.Empty;
            string ausgabe2 = string.Empty;
            if (!string.IsNullOrEmpty(kostentraegerPlz) || !string.IsNullOrEmpty(kostentraegerOrt))
            {
                ausgabe2 = kostentraegerPlz + " " + kostentraegerOrt;
                ausgabe2 = ausgabe2.Trim();
            }
            if (!string.IsNullOrEmpty(kostentraegerName) || !string.IsNullOrEmpty(kostentraegerStrasse) || !string.IsNullOrEmpty(ausgabe2))
            {
                ausgabe = ZeichenkettenErsetzung.verbindeZeichenketten(", ", new string[] { kostentraegerName, kostentraegerStrasse, ausgabe2 });
            }
            return ausgabe;
        }

        /// <summary>
        /// Returns only the numeric id, for example "42". The name and address are not included.
        /// </summary>
        public override string ToString()
        {
            return kostentraegerId.ToString();
        }
        #endregion

        #region procedural

         #region kostentraeger

        public static Kostentraeger ladeKostentraeger(int kostentraegerId)
        {
            return ladeKostentraeger(kostentraegerId, string.Empty);
        }

        public static Kostentraeger ladeKostentraeger(int kostentraegerId, string pfadMitDaten)
        {
            Kostentraeger kostentraeger = null;
            // Id 0 skips the database lookup entirely, so the caller gets a new payer with id 0.
            if (kostentraegerId != 0)
            {
                // Looks up the record by column k_id; an empty pfadMitDaten comes from the
                // one-argument overload.
                kostentraeger = DatenbehaelterUntersuchungsdaten.ladeStammdaten<KostentraegerListe, Kostentraeger>(kostentraegerId, "k_id", BEZEICHNUNGXMLALIAS, pfadMitDaten);
            }
            if (kostentraeger == null)
            {
                kostentraeger = new Kostentraeger(kostentraegerId);
            }
            return kostentraeger;
        }
        public static Kostentraeger ladeKostentraeger(string nameKostentraeger)
        {
            Kostentraeger kostentraeger = null;
            // A null, empty or whitespace-only name returns null without querying; a name with no
            // match also returns whatever ladeDatensatz yields.
            if (!string.IsNullOrWhiteSpace(nameKostentraeger))
            {
                kostentraeger = new DatenbehaelterDBF<KostentraegerListe, Kostentraeger> { vfpFunktion = "ladekostentraegername", xmlDatenVertrag = BEZEICHNUNGXMLALIAS, tabelle = _bezeichnungTabelle, sonstige1 = nameKostentraeger }.ladeDatensatz();
            }
            return kostentraeger;
        }
        public static Kostentraeger ladeKostentraeger(int kostentraegerId, out bool kostentraegerGesperrt)
        {
            // Initialised first so the out value is defined on every path, including id 0 where no
            // lookup happens.
            kostentraegerGesperrt = false;
            Kostentraeger kostentraeger = null;
            if (kostentraegerId != 0)
            {
                kostentraeger = DatenbehaelterUntersuchungsdaten.ladeDatensatzMitSperrung<KostentraegerListe, Kostentraeger>(kostentraegerId, BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, "k_id", out kostentraegerGesperrt);
            }
            // A locked record returns null even if it was read, so callers must check either the
            // flag or the result for null.
            if (kostentraegerGesperrt) { return null; }
            if (kostentraeger == null)
            {
                kostentraeger = new Kostentraeger(kostentraegerId);
            }
            return kostentraeger;
        }
        public static KostentraegerListe ladeListeKostentraeger()
        {
            return ladeListeKostentraeger(string.Empty);
        }
        public static KostentraegerListe ladeListeKostentraeger(string pfadDaten)
        {
            KostentraegerListe kostentraegerListe = new KostentraegerListe();
            // An empty pfadDaten from the parameterless overload leaves verzeichnis empty; the
            // table name is read again from the language files here.
            return new DatenbehaelterDBF<KostentraegerListe, Kostentraeger> { xmlDatenVertrag = BEZEICHNUNGXMLALIAS, verzeichnis = pfadDaten, tabelle = SprachDateien.ladeZeichenKetten("tblKostentraeger"), vfpFunktion = "datenzugriff" }.ladeListe();
        }

        public static void speichereKostentraeger(Kostentraeger kostentraeger)
        {
            // Saves without a date, keyed by column k_id with the payer's current id.
            DatenbehaelterUntersuchungsdaten.speichereDatensatzOhneDatum<KostentraegerListe, Kostentraeger>(kostentraeger, "", BEZEICHNUNGXMLALIAS, kostentraeger.kostentraegerId, "k_id");
        }

        public static void loescheKostentraeger(Kostentraeger kostentraeger)
        {
            loescheKostentraeger(kostentraeger.kostentraegerId);
        }

        public static void loescheKostentraeger(int idKostentraeger)
        {
            // -1 is the id of a default-constructed payer, which has no database row, so nothing
            // is sent.
            if (idKostentraeger == -1) { return; }
            // The id travels in the patient slot of the request, and bezeichnungID names k_id as
            // the column to match.
            new DatenbehaelterDBF<KostentraegerListe, Kostentraeger> { vfpFunktion = BEZEICHNUNGPROZEDURKOSTENTRAEGERLOESCHEN, xmlDatenVertrag = BEZEICHNUNGXMLALIAS, patient = idKostentraeger, bezeichnungID = "k_id", tabelle = SprachDateien.ladeZeichenKetten("tblKostentraeger") }.loescheDatensatz();
        }

        public static int holeNeueKostentraegerID()
        {
            // Draws the next id from the "maxkost" counter for column k_id of the payer table.
            return holeNeueID(_bezeichnungTabelle, "maxkost", "k_id");
        }

        public static void setzeKostentraegerIDZurueck(int kostentraegerId)
        {
            // Releases an id through the same "maxkost" counter that holeNeueKostentraegerID draws
            // from.
            setzeIDZurueck(kostentraegerId, "maxkost");
        }
        #endregion kostentraeger

        #endregion procedural
        /// <summary>
        /// Read once from the language files when the type is initialised; used by unlocking,
        /// locked loading, name lookup and id allocation.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblKostentraeger");
    }
}
