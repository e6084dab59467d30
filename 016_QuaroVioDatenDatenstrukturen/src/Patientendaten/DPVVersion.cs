/*
 * Holds one DPV version entry (version string, signature, date) as a data contract and writes it
 * to the database. speichereDaten puts the entry into a one-element DPVVersionListe and passes it
 * to DatenbehaelterDBF, together with the alias, a table name read from the language files and the
 * save procedure name.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Klasse zum Speichern der DPV-Versionierung: DPVVersion
    /// </summary>
    [DataContract(Name = XMLALIAS, Namespace = "")]
    public class DPVVersion : BasisDaten
    {
        private string _version;
        private QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur _signatur;
        private DateTime _aufDat;
        /// <summary>
        /// Used both as the data contract name of the class and as xmlDatenVertrag when saving, so
        /// both places stay in step through this one constant.
        /// </summary>
        private const string XMLALIAS = "vfpversion";

        /// <summary>
        /// DPV-Versionsnummer
        /// </summary>
        [Woerterbucheintrag("wbVersion")]
        [DataMember(Name = "version")]
        public string version { get => _version; set => _version = value;  }
        
        /// <summary>
        /// Autor der Versionsnummer
        /// </summary>
        [DataMember(Name = "signatur")]
        [Woerterbucheintrag("wbSignatur")]
        public QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur { get => _signatur; set => _signatur = value;  }
        
        /// <summary>
        /// Datum der Veröffentlichung der Versionsnummer
        /// </summary>
        [DataMember(Name = "auf_dat")]
        [Woerterbucheintrag("wbUntersuchungsdatum")]
        public DateTime aufDat { get => _aufDat; set => _aufDat = value;  }
        
        /// <summary>
        /// Saves exactly one entry; a null argument still becomes a one-element list.
        /// </summary>
        public static void speichereDaten(DPVVersion version)
        {
            // Collection initializer: the list holds only the passed entry, because
            // speichereDatensatz takes a list.
            DPVVersionListe dPVVersionListe = new DPVVersionListe
            {
                version
            };
            new DatenbehaelterDBF<DPVVersionListe, DPVVersion>
            {
                // The table name is looked up anew on each call under the key "tblVersion".
                xmlDatenVertrag = XMLALIAS,
                tabelle = SprachDateien.ladeZeichenKetten("tblVersion"),
                vfpFunktion = "speichesystemmenue"
            }.speichereDatensatz(dPVVersionListe);
        }
        
        /// <summary>
        /// Konstruktor für Anzeige der Daten
        /// </summary>
        public DPVVersion()
        {
        }

    }
}
