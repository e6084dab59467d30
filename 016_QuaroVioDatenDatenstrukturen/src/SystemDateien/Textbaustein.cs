/*
 * Represents a text block record (id, name, content and category) mapped to the tbs data contract,
 * raising change notifications from each setter. Static helpers load, lock, unlock, save and
 * delete records and allocate ids, working through DatenbehaelterUntersuchungsdaten and
 * BasisEingabe on the table named by the tblSystemTextbausteine language string. The category is
 * held as a TextbausteineKategorie object and serialized as its stored value through kategorieSrl.
 * Text and Bezeichnung forward to the content and name properties. Setting the content also
 * refreshes the shortened copy, TextbausteinInhaltKurz.
 */
using System;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Allgemein.AttributKlassen;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [DataContract(Name = "tbs", Namespace = "")]
    public class Textbaustein : BasisEingabe, IDatensatzMemo
    {
        private int _tbID;
        [DataMember(Name = "tb_id")]
        public int tbID
        {
            get { return _tbID; }
            set 
            { 
                _tbID = value;
                HinweisEigenschaftGeaendert("tbID");
            }
        }

        private string _bezeichnungTextbaustein;
        [DataMember(Name = "bezeich")]
        [ZeichenkettenKonvertierung]
        public string BezeichnungTestbaustein
        {
            get { return _bezeichnungTextbaustein; }
            set 
            { 
                _bezeichnungTextbaustein = value;
                HinweisEigenschaftGeaendert("BezeichnungTestbaustein");
            }
        }

        private string _textbausteinInhalt;
        [DataMember(Name = "inhalt")]
        [ZeichenkettenKonvertierung]
        public string textbausteinInhalt
        {
            get { return _textbausteinInhalt; }
            set 
            { 
                _textbausteinInhalt = value;
                HinweisEigenschaftGeaendert("textbausteinInhalt");
                // Keeps the shortened display copy in step with every content change. KuerzeText
                // decides how it is shortened.
                TextbausteinInhaltKurz = value;
            }
        }

        /// <summary>
        /// Reading returns the option's stored value. Writing looks the option up by the
        /// lower-cased value, so the incoming value must not be null.
        /// </summary>
        [DataMember(Name = "kontext")]
        public string kategorieSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(kategorie); }
            set { kategorie = TextbausteineKategorie.holeOption(value.ToLower()); }
        }

        private TextbausteineKategorie _kategorie;
        public TextbausteineKategorie kategorie
        {
            get { return _kategorie; }
            set 
            { 
                _kategorie = value;
                HinweisEigenschaftGeaendert("kategorie");
            }
        }

        /// <summary>
        /// Alias for textbausteinInhalt that cannot be copied. Setting it raises notifications for
        /// textbausteinInhalt, TextbausteinInhaltKurz and Text.
        /// </summary>
        [KopierenNichtErlaubt]
        public string Text
        {
            get { return textbausteinInhalt; }
            set { textbausteinInhalt = value; HinweisEigenschaftGeaendert("Text"); }
        }

        /// <summary>
        /// Alias for BezeichnungTestbaustein that also raises a notification under the name
        /// Bezeichnung.
        /// </summary>
        public string Bezeichnung
        {
            get { return BezeichnungTestbaustein; }
            set { BezeichnungTestbaustein = value; HinweisEigenschaftGeaendert("Bezeichnung"); }
        }

        private string _textbausteinInhaltKurz;
        public string TextbausteinInhaltKurz
        {
            get { return _textbausteinInhaltKurz; }
            set
            {
                _textbausteinInhaltKurz = KuerzeText(value);

                HinweisEigenschaftGeaendert("TextbausteinInhaltKurz");
            }
        }

        /// <summary>
        /// Resolved from the language files when the class is first used. Every load, lock and id
        /// call below uses it.
        /// </summary>
        public static string _bezeichnungTabelle = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("tblSystemTextbausteine");
        private const string BEZEICHNUNGXMLALIAS = "tbs";

        public Textbaustein()
            : base()
        {
        }
        public Textbaustein(int id)
            : base()
        {
            this.tbID = id;
        }

        /// <summary>
        /// kat goes through kategorieSrl, so it is lower-cased and resolved to a
        /// TextbausteineKategorie option during construction.
        /// </summary>
        public Textbaustein(int id, string kat)
            : base()
        {
            this.tbID = id;
            this.kategorieSrl = kat;
        }

        public void entsperreTextbaustein()
        {
            // Releases the lock on this record, identified by its tb_id column.
            DatenbehaelterUntersuchungsdaten.entsperreDatensatz(this.tbID, Textbaustein._bezeichnungTabelle, "tb_id");
        }

        public static TextbausteinListe ladeTextBausteine()
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzListeSystem<TextbausteinListe, Textbaustein>(BEZEICHNUNGXMLALIAS, Textbaustein._bezeichnungTabelle);
        }

        /// <summary>
        /// An id of -1 skips loading and yields a new record with id -1. A record that is not found
        /// for any other id also yields a new Textbaustein with that id.
        /// </summary>
        public static Textbaustein ladeTextbaustein(int id, out bool textbausteinGesperrt)
        {
            textbausteinGesperrt = false;

            Textbaustein tb = null;
            if (id != -1)
            {
                tb = DatenbehaelterUntersuchungsdaten.ladeDatensatzMitSperrung<TextbausteinListe, Textbaustein>(id, BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, "tb_id", out textbausteinGesperrt);
            }

            // A locked record comes back as null with textbausteinGesperrt set, so callers have to
            // check the flag or the null result.
            if (textbausteinGesperrt)
            {
                return null;
            }

            if (tb == null)
            {
                tb = new Textbaustein(id);
            }

            // Turns on validation for every record handed out here, whether it was loaded or newly
            // created.
            tb.validierungErlaubt = true;

            return tb;
        }

        public static void speichereTextbaustein(Textbaustein textbaustein)
        {
            // Saves the record keyed by its tb_id, with no date value.
            DatenbehaelterUntersuchungsdaten.speichereDatensatzOhneDatum<TextbausteinListe, Textbaustein>(textbaustein, string.Empty, BEZEICHNUNGXMLALIAS, textbaustein.tbID, "tb_id");
        }

        public static void loescheTextbaustein(Textbaustein textbaustein, out bool tbsGesperrt)
        {
            tbsGesperrt = false;

            // An id of -1 marks a record that was never stored, so nothing is deleted. tbsGesperrt
            // remains false on every path through this method.
            if (textbaustein.tbID == -1)
            {
                return;
            }

            DatenbehaelterUntersuchungsdaten.loescheDatensatz<TextbausteinListe, Textbaustein>(textbaustein, string.Empty, BEZEICHNUNGXMLALIAS, textbaustein.tbID, "tb_id");
        }

        /// <summary>
        /// Takes the next id from the maxtbs counter for the tb_id column.
        /// setzeTextbausteinIDZurueck hands an id back to the same counter.
        /// </summary>
        public static int holeNeueTextbausteinID()
        {
            return QuaroVio.Daten.Datenstrukturen.BasisEingabe.holeNeueID(Textbaustein._bezeichnungTabelle, "maxtbs", "tb_id");
        }

        public static void setzeTextbausteinIDZurueck(int tbID)
        {
            QuaroVio.Daten.Datenstrukturen.BasisEingabe.setzeIDZurueck(tbID, "maxtbs");
        }
    }
}
