/*
 * Builds export file names from a configurable schema of name parts. Loaded schemas are enriched
 * with their part list, a long description and a sample text. SetzeAngaben fills the values for
 * one export, and ErstelleDateiname then reads them by property name in schema order. The parts
 * are joined with hyphens, and characters not allowed in file names are replaced by underscores.
 * ListeBestandteileSchema must be set, through ladeListe or holeOption, before ErstelleDateiname
 * is called.
 */
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System.Linq;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen.SchemaDateinameBenennung
{
    [DataContract(Name = "option", Namespace = "")]
    public class SchemaDateinameBenennungExport : AuswahlOption
    {
        private SchemaDateinameBenennungBestandteilListe _listeBestandteileSchema;

        private string _artAusgabe;
        private string _nachname;
        private string _vorname;
        private string _idExtern;
        private string _datum;
        private string _zusatzPrae;

        private string _bezeichnungBeispiel;

        /// <summary>
        /// Only this property raises a change notification; the value properties below are plain.
        /// </summary>
        public SchemaDateinameBenennungBestandteilListe ListeBestandteileSchema { get => _listeBestandteileSchema; set { _listeBestandteileSchema = value; HinweisEigenschaftGeaendert(nameof(ListeBestandteileSchema)); } }
        public string ArtAusgabe { get => _artAusgabe; set => _artAusgabe = value; }
        public string Nachname { get => _nachname; set => _nachname = value; }
        public string Vorname { get => _vorname; set => _vorname = value; }
        public string IDExtern { get => _idExtern; set => _idExtern = value; }
        public string Datum { get => _datum; set => _datum = value; }
        /// <summary>
        /// Reads and writes properties by name through reflection. A name without a matching public
        /// property makes GetProperty return null, so the access throws a NullReferenceException.
        /// </summary>
        public object this[string nameEigenschaft]
        {
            get { return this.GetType().GetProperty(nameEigenschaft).GetValue(this, null); }
            set { this.GetType().GetProperty(nameEigenschaft).SetValue(this, value, null); }
        }

        public string BezeichnungBeispiel { get => _bezeichnungBeispiel; set => _bezeichnungBeispiel = value; }

        /// <summary>
        /// Example: artAusgabe "Bericht" with zusatzArt "K" gives ArtAusgabe "Bericht_K"; a blank
        /// zusatzArt leaves "Bericht". The date is formatted as year-month-day with hyphens.
        /// </summary>
        public void SetzeAngaben(string artAusgabe, string nachname, string vorname, string idExtern, DateTime datum, string zusatzArt)
        {
            ArtAusgabe = artAusgabe;
            if (!string.IsNullOrWhiteSpace(zusatzArt)) ArtAusgabe = ArtAusgabe + "_" + zusatzArt;
            Nachname = nachname;
            Vorname = vorname;
            IDExtern = idExtern;
            Datum = datum.ToString("yyyy-MM-dd");
        }

        public string ErstelleDateiname()
        {
            List<string> listeBestandteileDateiname = new List<string>();
            foreach (var bestandteilSchema in ListeBestandteileSchema)
            {
                // bezeichnungKurz must name a string property here, because the cast throws for
                // other property types.
                string tmpWert = (string)this[bestandteilSchema.EigenschaftBestandteil.bezeichnungKurz];
                // Null and empty values are skipped, and hyphens inside each value are removed, so
                // the date becomes eight digits and the joining hyphen stays the only separator.
                if (!string.IsNullOrEmpty(tmpWert)) listeBestandteileDateiname.Add(tmpWert.Replace("-", string.Empty));
            }
            // Only the first remaining part is tested for being whitespace-only; blank parts
            // further along are kept.
            if (listeBestandteileDateiname.Count > 0 && string.IsNullOrWhiteSpace(listeBestandteileDateiname[0])) listeBestandteileDateiname.RemoveAt(0);
            string bezeichnungFinal = string.Join("-", listeBestandteileDateiname);
            // Each invalid file-name character becomes "_". Example: parts "A/B" and "12" give
            // "A/B-12" after the join and then "A_B-12".
            bezeichnungFinal = string.Join("_", bezeichnungFinal.Split(Path.GetInvalidFileNameChars()));
            return bezeichnungFinal;
        }

        public static SchemaDateinameBenennungExportListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<SchemaDateinameBenennungExportListe, SchemaDateinameBenennungExport>();
            datenbehaelter.xmlDatei = "Diction." + nameof(SchemaDateinameBenennungExport);
            var Ergebnis = datenbehaelter.ladeListe();

            foreach (var item in Ergebnis) 
            { 
                // The part list, bezeichnungLang and BezeichnungBeispiel are rebuilt from the
                // schema for each item, overwriting what the XML supplied; holeOption repeats
                // these three steps.
                item.ListeBestandteileSchema = SchemaDateinameBenennungBestandteil.ladeListe(item.schluessel);
                item.bezeichnungLang = item.ListeBestandteileSchema.ErstelleBenennungAuswahlListe();
                item.BezeichnungBeispiel = item.ListeBestandteileSchema.ErstelleBeispieltextAuswahlListe();
            }
            return Ergebnis;
        }

        /// <summary>
        /// The integer is turned into a string before matching, so 3 matches the stored value "3".
        /// </summary>
        public static SchemaDateinameBenennungExport holeOption(int wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<SchemaDateinameBenennungExportListe, SchemaDateinameBenennungExport>();
            datenbehaelter.xmlDatei = "Diction." + nameof(SchemaDateinameBenennungExport);
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung.ToString());
            SchemaDateinameBenennungExport Ergebnis = datenbehaelter.ladeDatensatz();
            // ladeDatensatz's result is dereferenced without a check, so a found record is needed
            // for the enrichment that follows.
            Ergebnis.ListeBestandteileSchema = SchemaDateinameBenennungBestandteil.ladeListe(Ergebnis.schluessel);
            Ergebnis.bezeichnungLang = Ergebnis.ListeBestandteileSchema.ErstelleBenennungAuswahlListe();
            Ergebnis.BezeichnungBeispiel = Ergebnis.ListeBestandteileSchema.ErstelleBeispieltextAuswahlListe();
            return Ergebnis;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SchemaDateinameBenennungExportListe : List<SchemaDateinameBenennungExport>
    {
    }
}
