/*
 * Holds the single import settings record. It covers the folders for import, manual processing and
 * moving processed files, along with the import type, file extension, post-processing mode,
 * filters and display switches. Option objects such as ImportArt, ArtVerarbeitungPost and
 * ZeitraumImport are serialized through the Srl properties, which convert them to and from their
 * stored values. The import path and the move path are checked against each other whenever either
 * changes, and choosing a post-processing mode without a path display clears the move path.
 * ladeDaten reads the record through a server client and DatenbehaelterDBF, and speichereDaten
 * writes it back as a one-item list.
 */
using System;
using System.Windows;
using System.IO;
using System.Linq.Expressions;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Import;
using QuaroVio.Daten.Allgemein.Klassen;

using QuaroVio.Proxy;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "vfpimporteinstell", Namespace = "")]
    public class ImportEinstellungen :
        BasisDaten
    {
        #region ========== statische Konstanten ==========

        /// <summary>
        /// Data contract alias, equal to the DataContract name, that is passed to the data
        /// container.
        /// </summary>
        const string XMLALIAS = "vfpimporteinstell";

        /// <summary>
        /// Table used when loading; saving takes its table name from a language file entry instead.
        /// </summary>
        private const string TABELLE = "system/import_einstell";
        #endregion ========== statische Konstanten ==========

        #region ========== private Variablen ==========
        private string _pfad;
        private string _pfadManuell;
        private ImportArt _artImport;
        private string _dateiEndung;
        private bool _dateiLoesch;
        private bool _filterDiabetes;
        private string _sendendeEinrichtung;
        private bool _anzeigePatientenNurAusOru;
        private bool _grossKleinIgnorieren;
        private bool _anzeigeImportprotokoll;
        private string _dateinameXsltDatei;
        private ArtVerarbeitungPost _artVerarbeitungPost;
        private string _pfadVerschieben;
        private string _ausschlusslisteLaborparameter;
        private ZeitraumImport _zeitraumImportFilter;
        /// <summary>
        /// Not serialized: a WPF visibility for the manual path field, with a change notification
        /// so the view can bind to it.
        /// </summary>
        private Visibility _sichtbarkeitPfadManuell;
        #endregion ========== private Variablen ==========

        #region ========== Eigenschaften öffentlich ==========


        [System.Runtime.Serialization.DataMemberAttribute(Name = "pfad")]
        [ZeichenkettenKonvertierungAttribute]
        public string pfad
        {
            get
            {
                return this._pfad;
            }
            set
            {
                // A path equal to pfadVerschieben is refused with a warning. The notification is
                // raised either way, so a bound view reads back the old value that was kept.
                if (validierePfadeImport(value, this.pfadVerschieben))
                {
                    this._pfad = value;
                }
                HinweisEigenschaftGeaendert("pfad");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "impdir_m")]
        public string pfadManuell
        {
            get
            {
                return this._pfadManuell;
            }
            set
            {
                this._pfadManuell = value;
                HinweisEigenschaftGeaendert("pfadManuell");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "art")]
        public string importArtSrl
        {
            get
            {
                // Stored as the option's storage value, which the setter maps back with
                // ImportArt.holeImportArt.
                return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(this.artImport);
            }
            set
            {
                this.artImport = ImportArt.holeImportArt(value);
            }
        }

        public ImportArt artImport
        {
            get
            {
                return this._artImport;
            }
            set
            {
                this._artImport = value;
                HinweisEigenschaftGeaendert("artImport");
                // istXdtImport is computed from artImport, so its notification must be raised here
                // as well.
                HinweisEigenschaftGeaendert("istXdtImport");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "endung")]
        public string dateiEndung
        {
            get
            {
                return this._dateiEndung;
            }
            set
            {
                // Adds a leading dot to a non-empty value: "xml" becomes ".xml", while ".xml" and
                // "" stay as they are.
                if (!value.StartsWith(".") && !value.Equals(""))
                {
                    value = "." + value;
                }
                this._dateiEndung = value;
                HinweisEigenschaftGeaendert("dateiEndung");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "loesch")]
        public bool dateiLoesch
        {
            get
            {
                return this._dateiLoesch;
            }
            set
            {
                // Stores the flag without a change notification, like the other plain flags in
                // this class.
                this._dateiLoesch = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "filterdiab")]
        public bool filterDiabetes
        {
            get
            {
                return this._filterDiabetes;
            }
            set
            {
                this._filterDiabetes = value;
            }
        }

        /// <summary>
        /// Read-only and not serialized.
        /// </summary>
        public bool istXdtImport
        {
            get
            {
                if (this.artImport == null)
                {
                    return false;
                }
                // True when the option's artImport value has any of the bits 2, 4 or 8 set; for
                // example, 1 gives false and 6 gives true. With no ImportArt set the result is
                // false.
                if (((int)this.artImport.artImport & 14) == 0)
                {
                    return false;
                }
                return true;
            }
        }

        [ZeichenkettenKonvertierung]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "filtereinr")]
        public string sendendeEinrichtung
        {
            get
            {
                return this._sendendeEinrichtung;
            }
            set
            {
                this._sendendeEinrichtung = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "pat_adt")]
        public bool anzeigePatientenNurAusOru
        {
            get
            {
                return this._anzeigePatientenNurAusOru;
            }
            set
            {
                this._anzeigePatientenNurAusOru = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "grkligno")]
        public bool grossKleinIgnorieren
        {
            get
            {
                return this._grossKleinIgnorieren;
            }
            set
            {
                this._grossKleinIgnorieren = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "protanzeig")]
        public bool anzeigeImportprotokoll
        {
            get
            {
                return this._anzeigeImportprotokoll;
            }
            set
            {
                this._anzeigeImportprotokoll = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "xslt_datei")]
        public string dateinameXsltDatei
        {
            get
            {
                return this._dateinameXsltDatei;
            }
            set
            {
                this._dateinameXsltDatei = value;
                HinweisEigenschaftGeaendert("dateinameXsltDatei");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "verarbeit")]
        public int artVerarbeitungPostSrl
        {
            get
            {
                // Stored as a number. The setter turns the number into a string, for example 2
                // into "2", for ArtVerarbeitungPost.holeOption.
                return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(this.artVerarbeitungPost);
            }
            set
            {
                this.artVerarbeitungPost = ArtVerarbeitungPost.holeOption(value.ToString());
            }
        }

        public ArtVerarbeitungPost artVerarbeitungPost
        {
            get
            {
                return this._artVerarbeitungPost;
            }
            set
            {
                this._artVerarbeitungPost = value;
                HinweisEigenschaftGeaendert("artVerarbeitungPost");

                // Modes that do not show a move path clear pfadVerschieben. The empty string
                // always passes validierePfadeImport, so the clear is stored.
                if (!this.artVerarbeitungPost.anzeigePfadVerarbeitung)
                {
                    this.pfadVerschieben = string.Empty;
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "pfversch")]
        public string pfadVerschieben
        {
            get
            {
                return this._pfadVerschieben;
            }
            set
            {
                // Checked against the current pfad, mirroring the pfad setter, so the two cannot
                // be set to the same text when case and surrounding spaces are ignored.
                if (validierePfadeImport(this.pfad, value))
                {
                    this._pfadVerschieben = value;
                }
                HinweisEigenschaftGeaendert("pfadVerschieben");
            }
        }

        [IstMemo]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "labausschl")]
        public string ausschlusslisteLaborparameter
        {
            get
            {
                return this._ausschlusslisteLaborparameter;
            }
            set
            {
                this._ausschlusslisteLaborparameter = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "zeitraum")]
        public int zeitraumImportFilterSrl
        {
            get
            {
                return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(this.zeitraumImportFilter);
            }
            set
            {
                // Converts the numeric storage value to a string for
                // ZeitraumImport.holeZeitraumImport.
                this.zeitraumImportFilter = ZeitraumImport.holeZeitraumImport(value.ToString());
            }
        }

        public ZeitraumImport zeitraumImportFilter
        {
            get
            {
                return this._zeitraumImportFilter;
            }
            set
            {
                this._zeitraumImportFilter = value;
                HinweisEigenschaftGeaendert("zeitraumImportFilter");
            }
        }

        public Visibility sichtbarkeitPfadManuell
        {
            get
            {
                return this._sichtbarkeitPfadManuell;
            }
            set
            {
                this._sichtbarkeitPfadManuell = value;
                HinweisEigenschaftGeaendert("sichtbarkeitPfadManuell");
            }
        }
        #endregion ========== Eigenschaften ==========

        #region ========== private Methoden ========== 
        /// <summary>
        /// Returns true when either path is null or empty, so a missing path never blocks the
        /// other. Otherwise the paths are compared after Trim and ToLower: "C:\Import " and
        /// "c:\import" count as equal, which shows a warning and returns false.
        /// </summary>
        private bool validierePfadeImport(string pfadImportDateien, string pfadVerschiebeDateien)
        {
            if (string.IsNullOrEmpty(pfadImportDateien) | string.IsNullOrEmpty(pfadVerschiebeDateien))
            {
                return true;
            }
            if (pfadImportDateien.Trim().ToLower().Equals(pfadVerschiebeDateien.Trim().ToLower()))
            {
                QuaroVio.Allgemein.Funktionen.Meldungen.MeldungWarnung.meldung(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungImportPfadeGleich"));
                return false;
            }
            return true;
        }
        #endregion

        #region ========== öffentliche Methoden ==========

        /// <summary>
        /// Returns true only when pfadManuell is set and the folder exists. Each failure shows its
        /// own warning, and the second warning names the path.
        /// </summary>
        public bool pruefePfadDatenManuelleAufbereitung()
        {
            if (string.IsNullOrEmpty(this.pfadManuell))
            {
                QuaroVio.Allgemein.Funktionen.Meldungen.MeldungWarnung.meldung(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungImportEinstellungenPfadManuellFehlt"));
                return false;
            }
            if (!Directory.Exists(this.pfadManuell))
            {
                QuaroVio.Allgemein.Funktionen.Meldungen.MeldungWarnung.meldung(QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungImportEinstellungenPfadManuellNichtVorhanden", new object[]
                {
                    this.pfadManuell
                }));
                return false;
            }
            return true;
        }

        public string erstelleDateiSkelettPfadManeulleAufbereitung()
        {
            // Builds a wildcard pattern from the extension: ".hl7" gives "*.hl7", and an empty
            // extension gives "*".
            return "*" + this.dateiEndung;
        }

        public ImportEinstellungen()
        {
        }
        #endregion

        #region ========== statische Methoden öffentlich ==========

        ///<summary>
        ///statische Methode liest Datensatz aus Datenbank
        ///</summary>
        ///<returns> gesuchter Datensatz </returns>
        public static ImportEinstellungen ladeDaten()
        {
            // Uses the shared client from ServerStatisch.
            return ladeDaten(ServerStatisch.funktionenClient);
        }

        public static ImportEinstellungen ladeDaten(global::QuaroVioServerDiensteClient funktionenClient)
        {
            ImportEinstellungen daten = new ImportEinstellungen();
            // vfpFunktion names the server function, here datenzugriff, run against the fixed
            // TABELLE.
            DatenbehaelterDBF<ImportEinstellungenListe, ImportEinstellungen> funktion = new DatenbehaelterDBF<ImportEinstellungenListe, ImportEinstellungen>(funktionenClient)
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = XMLALIAS,
                tabelle = TABELLE
            };
            // Returns the single record that the container loads.
            ImportEinstellungen werte = funktion.ladeDatensatz();
            return werte;
        }

        ///<summary>
        ///statische Methode speichert Daten
        ///</summary>
        public static void speichereDaten(ImportEinstellungen einstellImport)
        {
            // Saving uses the function speichesystemmenue and the table name from the language
            // entry tblSystemImportEinstell.
            DatenbehaelterDBF<ImportEinstellungenListe, ImportEinstellungen> daten = new DatenbehaelterDBF<ImportEinstellungenListe, ImportEinstellungen>();
            daten.xmlDatenVertrag = XMLALIAS;
            daten.tabelle = SprachDateien.ladeZeichenKetten("tblSystemImportEinstell");
            daten.vfpFunktion = "speichesystemmenue";
            // The record is wrapped in a one-item list, the form that speichereDatensatz takes.
            ImportEinstellungenListe temp = new ImportEinstellungenListe
        {
            einstellImport
        };
            daten.speichereDatensatz(temp);
        }
        #endregion
    }
}
