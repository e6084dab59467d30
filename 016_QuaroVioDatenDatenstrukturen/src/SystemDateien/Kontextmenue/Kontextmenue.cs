/*
 * Describes the context-menu configuration for one data field: flags for which menu actions apply,
 * unit settings, the patient data class and property the field belongs to, and labels that are
 * filled in later. Configurations are read from the XML resource Kontextmenue.Kontextmenue through
 * DatenbehaelterXml: all of them, only those with umrechnung set, or the single one whose
 * schluessel matches. Only the DataMember properties are persisted; kontextmenueBeschriftung and
 * BeschriftungUmrechnung exist in memory only.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Erfassung;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using System.Xml.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Funktionen;
using QuaroVio.Allgemein.AttributKlassen;
using System.Security.AccessControl;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Linq.Expressions;
using QuaroVio.Daten.Datenzugriff.Sql.Basisklassen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue
{
    /// <summary>
    /// The Order values fix the sequence in which the data contract serializer writes these
    /// elements and expects them when reading, so a new member needs the next free Order number.
    /// </summary>
    [DataContract(Name = "optionKontextmenue", Namespace = "")]
    public class Kontextmenue : QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        #region Felder

        #region Datenxml

        [DataMember(Name = "feld", Order = 1)]
        public string feld { get { return _feld; } set { _feld = value; } }
        [DataMember(Name = "informationen", Order = 2)]
        public bool informationen { get { return _informationen; } set { _informationen = value; } }
        [DataMember(Name = "verlauftabelle", Order = 3)]
        public bool verlaufTabelle { get { return _verlaufTabelle; } set { _verlaufTabelle = value; } }
        [DataMember(Name = "verlaufgrafik", Order = 4)]
        public bool verlaufGrafik { get { return _verlaufGrafik; } set { _verlaufGrafik = value; } }
        [DataMember(Name = "hintergrund", Order = 5)]
        public bool hintergrund { get { return _hintergrund; } set { _hintergrund = value; } }
        [DataMember(Name = "memoanzeige", Order = 6)]
        public bool memoAnzeige { get { return _memoAnzeige; } set { _memoAnzeige = value; } }
        [DataMember(Name = "memouebernehmen", Order = 7)]
        public bool memoUebernahme { get { return _memoUebernahme; } set { _memoUebernahme = value; } }
        [DataMember(Name = "arztbrief", Order = 8)]
        public bool arztbrief { get { return _arztbrief; } set { _arztbrief = value; } }
        [DataMember(Name = "aenderungen", Order = 9)]
        public bool aenderungen { get { return _aenderungen; } set { _aenderungen = value; } }
        [DataMember(Name = "umrechnung", Order = 10)]
        public bool umrechnung { get { return _umrechnung; } set { _umrechnung = value; } }
        [DataMember(Name = "einheit", Order = 11)]
        public AuflistungenEinheitendefinition.einheitendefinitionParameter einheit { get { return _einheit; } set { _einheit = value; } }
        /// <summary>
        /// The setter stores the result of SprachDateien.ladeZeichenKetten, not the raw value, so
        /// both a value read from XML and any assignment in code are converted before they are
        /// stored.
        /// </summary>
        [DataMember(Name = "einheitfest", Order = 12)]
        public String einheitFest { get { return _einheitFest; } set { _einheitFest = SprachDateien.ladeZeichenKetten(value); } }
        [DataMember(Name = "klasse", Order = 13)]
        public String klasse { get { return _klasse; } set { _klasse = value; } }
        [DataMember(Name = "nullvalid", Order = 14)]
        public bool nullValid { get { return _nullValid; } set { _nullValid = value; } }
        [DataMember(Name = "woerterbuchUmrechnung", Order = 15)]
        [IstWoerterbucheintrag("BeschriftungUmrechnung", 5)]
        public string WoerterbuchUmrechnung
        {
            get { return _woerterbuchUmrechnung; }
            set { _woerterbuchUmrechnung = value;}
        }

        [DataMember(Name = "zusatzfeld", Order = 16)]
        public string ZusatzFeld
        {
            get { return _zusatzFeld; }
            set { _zusatzFeld = value; }
        }

        [DataMember(Name = "altetabelle", Order = 17)]
        public string AlteTabelle
        {
            get { return _alteTabelle; }
            set { _alteTabelle = value; }
        }

        #endregion
        #region Privat
        /// <summary>
        /// These are not DataMembers, so they are never read from the XML;
        /// KontextmenueListe.setzeBeschriftung fills kontextmenueBeschriftung.
        /// </summary>
        private KontextmenueBeschriftung _kontextmenueBeschriftung;
        public KontextmenueBeschriftung kontextmenueBeschriftung { get { return _kontextmenueBeschriftung; } set { _kontextmenueBeschriftung = value; } }

        private string _beschriftungUmrechnung;
        public string BeschriftungUmrechnung { get { return _beschriftungUmrechnung;} set { _beschriftungUmrechnung = value; } }
        private string _feld;
        private bool _informationen;
        private bool _verlaufTabelle;
        private bool _verlaufGrafik;
        private bool _hintergrund;
        private bool _memoAnzeige;
        private bool _memoUebernahme;
        private bool _arztbrief;
        private bool _aenderungen;
        private bool _umrechnung;
        private AuflistungenEinheitendefinition.einheitendefinitionParameter _einheit;
        private string _einheitFest;
        private string _klasse;
        private bool _nullValid;
        /// <summary>
        /// The data contract serializer does not run field initializers on the objects it creates,
        /// so these empty defaults apply only to instances made with new. A record without
        /// zusatzfeld or altetabelle leaves these fields null.
        /// </summary>
        private string _zusatzFeld = String.Empty;
        private string _alteTabelle = string.Empty;
        private string _woerterbuchUmrechnung;
        public const Int32 SCHLUESSELURINZUCKER = 57;
        public const Int32 SCHLUESSELBZMESSGERAETLABOR = 683;

        #endregion

        #endregion

        #region Konstruktoren

        public Kontextmenue() : base()
        {

        }
        #endregion

        #region allgemeineFunktionen

        /// <summary>
        /// Returns true when at least one of six flags is set: informationen, umrechnung,
        /// aenderungen, verlaufTabelle, memoAnzeige or hintergrund. verlaufGrafik, memoUebernahme
        /// and arztbrief are not considered, so an entry with only arztbrief set returns false.
        /// </summary>
        public bool istKontextmenueErlaubt()
        {
            return this.informationen || this.umrechnung || this.aenderungen || this.verlaufTabelle || this.memoAnzeige || this.hintergrund;
        }

        /// <summary>
        /// Turns a null AlteTabelle, as deserialization can leave it, into an empty string, so
        /// callers get a string without a null check. HoleNameZusatzFeld does the same for
        /// ZusatzFeld.
        /// </summary>
        public string HoleNameAlteTabelle()
        {
            string alteTabelleTmp = string.Empty;
            if (!String.IsNullOrEmpty(this.AlteTabelle)) alteTabelleTmp = this.AlteTabelle;
            return alteTabelleTmp;
        }

        public string HoleNameZusatzFeld()
        {
            string ZusatzFeldtmp = string.Empty;
            if (!String.IsNullOrEmpty(this.ZusatzFeld)) ZusatzFeldtmp = this.ZusatzFeld;
            return ZusatzFeldtmp;
        }
        #endregion

        #region Funktionen

        #region DatenbankUndArchivFunktionen
        /// <summary>
        /// Returns the container's full list for the resource; the list created first is replaced
        /// by that result.
        /// </summary>
        public static KontextmenueListe ladeKontextMenue()
        {
            KontextmenueListe kontextmenueListe = new KontextmenueListe();
            DatenbehaelterXml<KontextmenueListe, Kontextmenue> datenbehaelterXml = new DatenbehaelterXml<KontextmenueListe, Kontextmenue>();
            datenbehaelterXml.xmlDatei = "Kontextmenue.Kontextmenue";
            kontextmenueListe = datenbehaelterXml.ladeListe();
            return kontextmenueListe;
        }

        public static KontextmenueListe ladeKontextMenueUmrechnungEinheit()
        {
            KontextmenueListe kontextmenueListe = new KontextmenueListe();
            DatenbehaelterXml<KontextmenueListe, Kontextmenue> datenbehaelterXml = new DatenbehaelterXml<KontextmenueListe, Kontextmenue>();
            datenbehaelterXml.xmlDatei = "Kontextmenue.Kontextmenue";
            // predictorElement restricts which records ladeDatensaetze returns; here only entries
            // with umrechnung set are kept.
            datenbehaelterXml.predictorElement = x => x.umrechnung == true;
            kontextmenueListe = datenbehaelterXml.ladeDatensaetze();
            return kontextmenueListe;
        }

        /// <summary>
        /// Looks up one entry with ladeDatensatz, using a filter that captures feldSchluessel and
        /// compares it with each entry's schluessel via Equals. What comes back when nothing
        /// matches is decided by ladeDatensatz, and the instance created first is replaced by that
        /// result.
        /// </summary>
        public static Kontextmenue holeKontextMenue(int feldSchluessel)
        {

            Kontextmenue kontextmenue = new Kontextmenue();
            DatenbehaelterXml<KontextmenueListe, Kontextmenue> datenbehaelterXml = new DatenbehaelterXml<KontextmenueListe, Kontextmenue>();
            datenbehaelterXml.xmlDatei = "Kontextmenue.Kontextmenue";
            datenbehaelterXml.predictorElement = x => x.schluessel.Equals(feldSchluessel);
            kontextmenue = datenbehaelterXml.ladeDatensatz();
            return (kontextmenue);
        }




        #endregion
        #endregion

    }

}
