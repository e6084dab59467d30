/*
 * Describes one configurable step of a PostgreSQL data migration whose settings are read from XML
 * through data contracts and whose work is running SQL. ladeOptionen loads every configured step
 * as a list typed as this base class, and the KnownType attributes let the serializer create the
 * concrete subclasses. A caller passes SQL and a Datenbankzugriff to fuehreSchrittAusDatenbank,
 * which by default runs that SQL once in the database named by nameDatenbank. Subclasses reuse
 * BefehlAusfuehrenDatenbank to target other databases and RufeFunktionFoxproAuf to get text from a
 * COM component. The three list properties are not serialized, so code must fill them before a
 * subclass that iterates them runs.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Hilfsobjekte;
using QuaroVio.Server.Daten.Modelle;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL
{
    /// <summary>
    /// The serializer accepts only these listed subclasses where this base type is expected, so a
    /// new step type has to be added here to be readable from XML.
    /// </summary>
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionPrae))]
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionPost))]
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionMigration))]
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionInhalt))]
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionIdentity))]
    [DataContract(Namespace = "")]
    public abstract class MigrationDatenSchritteAuswahlOptionBasis : AuswahlOption
    {
        private string _pfadSqlDatei;
        private string _funktionFoxpro;
        private string _nameDatenbank;
        private QuaroVio.Allgemein.Auflistungen.AuflistungenPostgreSql.zeitpunktMigrationDaten _zeitpunktMigration;
        private bool _ersetzeSignatur;
        private bool _ersetzeVerzeichnis;
        private bool _postTemplate;
        private bool _mitTransaktion;
        private bool _durchfuehrungInhaltInitialisieren;
        /// <summary>
        /// Not data members, so deserialization leaves these three lists null until code assigns
        /// them.
        /// </summary>
        private List<IInitialisierungInhaltDatenbankTabelle> _listeKlassenInhaltInitialisierung;
        private List<(string tabelle, string primaerschluesselFeld)> _listeTabellenIdentitySchluessel;
        private List<(Signatur signatur, bool signaturInhaltInitialisieren)> _listeSignaturenMigration;

        /// <summary>
        /// Serialized under the element name sqlDatei rather than the property name; Order fixes
        /// the element sequence the serializer writes and expects when reading.
        /// </summary>
        [DataMember(Name = "sqlDatei", Order = 1)]
        public string pfadSqlDatei
        {
            get
            {
                return this._pfadSqlDatei;
            }
            set
            {
                this._pfadSqlDatei = value;
            }
        }

        [DataMember(Name = "funktionFoxpro", Order = 2)]
        public string funktionFoxpro
        {
            get
            {
                return this._funktionFoxpro;
            }
            set
            {
                this._funktionFoxpro = value;
            }
        }

        [DataMember(Name = "nameDatenbank", Order = 3)]
        public string nameDatenbank
        {
            get
            {
                return this._nameDatenbank;
            }
            set
            {
                this._nameDatenbank = value;
            }
        }

        /// <summary>
        /// Stored in XML under the element name zeitpunkt.
        /// </summary>
        [DataMember(Name = "zeitpunkt", Order = 4)]
        public QuaroVio.Allgemein.Auflistungen.AuflistungenPostgreSql.zeitpunktMigrationDaten zeitpunktMigration
        {
            get
            {
                return this._zeitpunktMigration;
            }
            set
            {
                this._zeitpunktMigration = value;
            }
        }

        [DataMember(Name = "ersetzeSignatur", Order = 5)]
        public bool ersetzeSignatur
        {
            get
            {
                return this._ersetzeSignatur;
            }
            set
            {
                this._ersetzeSignatur = value;
            }
        }

        [DataMember(Name = "ersetzeVerzeichnis", Order = 6)]
        public bool ersetzeVerzeichnis
        {
            get
            {
                return this._ersetzeVerzeichnis;
            }
            set
            {
                this._ersetzeVerzeichnis = value;
            }
        }

        [DataMember(Name = "postTemplate", Order = 7)]
        public bool postTemplate
        {
            get
            {
                return this._postTemplate;
            }
            set
            {
                this._postTemplate = value;
            }
        }

        /// <summary>
        /// Passed to FuehreSqlBefehlAus for every statement run through BefehlAusfuehrenDatenbank,
        /// including those run by subclasses.
        /// </summary>
        [DataMember(Name = "mitTransaktion", Order = 8)]
        public bool mitTransaktion
        {
            get
            {
                return this._mitTransaktion;
            }
            set
            {
                this._mitTransaktion = value;
            }
        }

        /// <summary>
        /// Compared with each signature's own initialization flag in the subclasses'
        /// SollSchrittMigrationAusgefuehrtWerden to decide whether a signature is processed.
        /// </summary>
        [DataMember(Name = "durchfuehrungInhaltInitialisieren", Order = 9)]
        public bool durchfuehrungInhaltInitialisieren
        {
            get
            {
                return this._durchfuehrungInhaltInitialisieren;
            }
            set
            {
                this._durchfuehrungInhaltInitialisieren = value;
            }
        }

        public List<IInitialisierungInhaltDatenbankTabelle> listeKlassenInhaltInitialisierung
        {
            get
            {
                return this._listeKlassenInhaltInitialisierung;
            }
            set
            {
                this._listeKlassenInhaltInitialisierung = value;
            }
        }

        public List<(string tabelle, string primaerschluesselFeld)> listeTabellenIdentitySchluessel
        {
            get
            {
                return this._listeTabellenIdentitySchluessel;
            }
            set
            {
                this._listeTabellenIdentitySchluessel = value;
            }
        }

        public List<(Signatur signatur, bool signaturInhaltInitialisieren)> listeSignaturenMigration
        {
            get
            {
                return this._listeSignaturenMigration;
            }
            set
            {
                this._listeSignaturenMigration = value;
            }
        }

        /// <summary>
        /// Base behavior, used unchanged by MigrationDatenSchritteAuswahlOptionPrae: the SQL goes
        /// once to nameDatenbank with no signature loop and no placeholder replacement.
        /// </summary>
        public virtual void fuehreSchrittAusDatenbank(string befehlSQL, Datenbankzugriff zugriffDatenbank)
        {
            BefehlAusfuehrenDatenbank(befehlSQL, this.nameDatenbank, zugriffDatenbank);
        }

        protected void BefehlAusfuehrenDatenbank(string befehSQL, string nameDatenbank, Datenbankzugriff zugriffDatenbank)
        {
            // Copies port, user and host from the given access data and swaps only the database
            // name, so the statement runs on the same server with the same user but in the named
            // database.
            var zugriffAndereDatenbank = new Datenbankzugriff(nameDatenbank, zugriffDatenbank.portDatenbank, zugriffDatenbank.benutzerDatenbank, zugriffDatenbank.hostDatenbank);
            // Null or empty SQL makes the call a no-op and no database model is created.
            if (string.IsNullOrEmpty(befehSQL))
            {
                return;
            }

            // The using block disposes the model even when the command throws.
            using (var modelDatenbank = new DatenbankModel(zugriffAndereDatenbank.ErstelleParameterVerbindungDatenbank()))
            {
                modelDatenbank.FuehreSqlBefehlAus(befehSQL, this.mitTransaktion);
            }
        }

        /// <summary>
        /// Runs a procedure in a COM component for one signature and returns its string result;
        /// strukturenLaden is passed through as the last argument, true from the signature pipeline
        /// and false from the Identity step.
        /// </summary>
        protected string RufeFunktionFoxproAuf(Signatur signatur, bool strukturenLaden)
        {
            // All paths derive from the DirectoryPath setting: the data folder Datenbank\Daten and
            // the temporary folder Datenbank\Temp\dpvmigration below it.
            var verzeichnis = Konfiguration.ladeEinstellung("DirectoryPath");
            var verzeichnisDaten = Path.Combine(verzeichnis, "Datenbank\\Daten");
            var verzeichnisTemp = Path.Combine(verzeichnis, "Datenbank\\Temp\\dpvmigration");
            // Resolves the COM class from its fixed class id and creates an instance; the server
            // is started before the signature path is set and the procedure called, and stopped
            // right after the call.
            var typ = Marshal.GetTypeFromCLSID(new Guid("00265E33-9CFC-4CA6-BD98-63C4E37F661C"));
            var dpvACom = (dpvdatenzugriff.dpvdatenzugriff)Activator.CreateInstance(typ);
            dpvACom.StarteComServer();
            dpvACom.setzesignaturpfad(verzeichnisDaten, signatur.HoleOrdnerSignatur());
            // Both directory paths are wrapped in quotes before being passed, while funktionFoxpro
            // and the signature text go as plain strings; the result is cast to string.
            var ergebnisAufruf = (string)dpvACom.rufeProzedurAufParameter("dump_dpv", "aufruf_dump_erstellung", this.funktionFoxpro, signatur.ToString(), verzeichnisTemp.fuegeAnfuehrungszeichenAn(), verzeichnis.fuegeAnfuehrungszeichenAn(), strukturenLaden);
            dpvACom.BeendeComServer();
            dpvACom = null;
            return ergebnisAufruf;
        }

        /// <summary>
        /// Reads the step list from the XML source named PostgreSQL.MigrationDatenSchritteOptionen
        /// and returns it as MigrationDatenSchritteAuswahlOptionListe.
        /// </summary>
        public static MigrationDatenSchritteAuswahlOptionListe ladeOptionen()
        {
            var behaelter = new DatenbehaelterXml<MigrationDatenSchritteAuswahlOptionListe, MigrationDatenSchritteAuswahlOptionBasis>();
            behaelter.xmlDatei = "PostgreSQL.MigrationDatenSchritteOptionen";
            return behaelter.ladeListe();
        }
    }
}
