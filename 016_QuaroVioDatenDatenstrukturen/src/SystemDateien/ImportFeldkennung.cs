/*
 * Describes one import field mapping that is loaded from and saved to the system/hl7ident table.
 * It holds a comma-separated list of lab codes, a DPV code, a dictionary key for its label, and
 * grouping attributes. Setting kennungLabor cleans the text first. Once validation is allowed, a
 * value is rejected if it repeats a code or the subscribed ValidierungFeldkennung handler does not
 * approve it. Static methods load all mappings or those of one parent kind, and save grouped lists
 * back as one flat list.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenImport;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.EreignisArgumente;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [DataContract(Name = "vfpfeldkenn", Namespace ="")]
    public class ImportFeldkennung
       : BasisEingabe
    {
        public string beschriftung
        {
            // Looked up on every read; the label text itself is neither stored nor serialized.
            get { return SprachDateien.ladeZeichenKetten(woerterbuchBezeichnung); }
        }

        private string _kennungLabor;
        [DataMember(Name = "lab_ident")]
        [ZeichenkettenKonvertierung]
        public string kennungLabor
        {
            get { return _kennungLabor; }
            set
            {
                // A rejected value is dropped silently: the old value stays and no change notice
                // is raised.
                value = BereinigeFeldkennung(value);
                if (!ValidiereFeldkennung(value))
                {
                    return;
                }
                _kennungLabor = value;
                HinweisEigenschaftGeaendert(nameof(kennungLabor));
            }
        }

        private string _kennungDPV;
        [DataMember(Name = "dpv_ident")]
        public string kennungDPV
        {
            get { return _kennungDPV; }
            set { _kennungDPV = value; }
        }

        private string _woerterbuchBezeichnung;
        [DataMember(Name = "lang")]
        public string woerterbuchBezeichnung
        {
            get { return _woerterbuchBezeichnung; }
            set { _woerterbuchBezeichnung = value; }
        }

        private string _sortierung;
        [DataMember(Name = "sortierung")]
        public string sortierung
        {
            get { return _sortierung; }
            set { _sortierung = value; }
        }

        private bool _doppelt;
        [DataMember(Name = "doppelt")]
        public bool doppelt
        {
            get { return _doppelt; }
            set { _doppelt = value; }
        }

        private string _tabelle;
        [DataMember(Name = "tabelle")]
        public string tabelle
        {
            get { return _tabelle; }
            set { _tabelle = value; }
        }

        private artFeldkennung _kennungArt;
        [DataMember(Name = "kennart")]
        public artFeldkennung kennungArt
        {
            get { return _kennungArt; }
            set { _kennungArt = value; }
        }

        private artKennungUebergeordnet _artKennungUebergeordnet;
        [DataMember(Name = "art")]
        public artKennungUebergeordnet artKennungUebergeordnet
        {
            get { return _artKennungUebergeordnet; }
            set { _artKennungUebergeordnet = value; }
        }

        /// <summary>
        /// Decides whether proposed lab codes are acceptable;
        /// ImportFeldkennungListeListe.ladeKennungen attaches its cross-list check here.
        /// </summary>
        public delegate bool ValidierungFeldKennungHandler(object sender, ValidierungImportFeldkennungEventArgs e);
        public event ValidierungFeldKennungHandler ValidierungFeldkennung;

        /// <summary>
        /// Example: " ,A,,B, " becomes "A,B" by trimming, collapsing comma runs, then stripping
        /// leading and trailing commas. Spaces around inner commas are kept, so "A , B" is
        /// unchanged.
        /// </summary>
        private string BereinigeFeldkennung(string feldkennung)
        {
            if (string.IsNullOrEmpty(feldkennung))
            {
                return feldkennung;
            }
            feldkennung = feldkennung.Trim();
            feldkennung = Regex.Replace(feldkennung, ",+", ",");
            while (feldkennung.EndsWith(","))
            {
                feldkennung = feldkennung.Substring(0, feldkennung.Length - 1).Trim();
            }
            while (feldkennung.StartsWith(","))
            {
                feldkennung = feldkennung.Substring(1).Trim();
            }
            return feldkennung;
        }

        /// <summary>
        /// Rechecks the stored kennungLabor with the setter's rules;
        /// ImportFeldkennungListeListe.ValidiereFeldkennungen calls it for each entry.
        /// </summary>
        public bool ValidiereFeldkennung()
        {
            return ValidiereFeldkennung(kennungLabor);
        }

        private bool ValidiereFeldkennung(string feldkennung)
        {
            // While validation is not enabled, or the value is blank, anything is accepted;
            // holeListe(artKennungUebergeordnet) enables it only after loading.
            if (!validierungErlaubt)
            {
                return true;
            }
            if (string.IsNullOrWhiteSpace(feldkennung))
            {
                return true;
            }
            // The local duplicate check runs first; the event is raised only if it passes.
            if (!ValidiereFeldkennungIntern(feldkennung))
            {
                return false;
            }
            if (!ValidiereFeldkennungExtern(feldkennung))
            {
                return false;
            }
            return true;
        }

        private bool ValidiereFeldkennungExtern(string feldkennung)
        {
            var args = new ValidierungImportFeldkennungEventArgs(feldkennung);
            // With no subscriber the result is false, so a non-blank value is rejected. With
            // several subscribers, only the last one's result counts.
            return ValidierungFeldkennung?.Invoke(this, args) ?? false;
        }

        private bool ValidiereFeldkennungIntern(string feldkennung)
        {
            // Splits on commas without trimming and counts exact, case-sensitive repeats. "A,B,A"
            // fails, and A is listed once in the warning.
            var felder = feldkennung.Split(',').ToList().Select(x => x).GroupBy(x => x).Select(x => new { Kennung = x.Key, Anzahl = x.Count() }).Select(x => new { x.Kennung, x.Anzahl });
            if (felder.Any(x => x.Anzahl > 1))
            {
                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFeldkennungMehrfachBeiSelbemFeld",
                    string.Join("",   felder.Where(x => x.Anzahl > 1).Select(x => "\n - " + x.Kennung))),
                    SprachDateien.ladeZeichenKetten("wbMeldungFeldkennungMehrfach"));
                return false;
            }
            return true;
        }

        public static ImportFeldkennungListe holeListe(artKennungUebergeordnet artKennungUebergeordnet)
        {
            const string XMLALIAS = "vfpfeldkenn";
            const string TABELLE = "system/hl7ident";

            // sonstige1 passes the enum name to ladefeldkennungen as the filter.
            var liste = new DatenbehaelterDBF<ImportFeldkennungListe, ImportFeldkennung>()
            {
                vfpFunktion = "ladefeldkennungen",
                xmlDatenVertrag = XMLALIAS,
                tabelle = TABELLE,
                sonstige1 = artKennungUebergeordnet.ToString()
            }.ladeListe();
            foreach (var k in liste)
            {
                k.validierungErlaubt = true;
            }
            return liste;
        }

        public static ImportFeldkennungListe holeListe()
        {
            const string XMLALIAS = "vfpfeldkenn";
            const string TABELLE = "system/hl7ident";

            // Loads every entry through the datenzugriff function and leaves validation as loaded.
            var liste = new DatenbehaelterDBF<ImportFeldkennungListe, ImportFeldkennung>()
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = XMLALIAS,
                tabelle = TABELLE,
            }.ladeListe();
            return liste;
        }

        public static void speichereDaten(ImportFeldkennungListeListe listeKennungen)
        {
            const string XMLALIAS = "vfpfeldkenn";

            const string TABELLE = "system/hl7ident";
            var daten = new DatenbehaelterDBF<ImportFeldkennungListe, ImportFeldkennung>
            {
                xmlDatenVertrag = XMLALIAS,
                tabelle = TABELLE,
                vfpFunktion = "speicherefeldkennungen"
            };
            // The grouped lists are flattened into one list and saved in a single call.
            var feldkennungen = new ImportFeldkennungListe();
            foreach (var liste in listeKennungen)
            {
                feldkennungen.AddRange(liste);
            }
            daten.speichereDatensatz(feldkennungen);
        }
    }
}
