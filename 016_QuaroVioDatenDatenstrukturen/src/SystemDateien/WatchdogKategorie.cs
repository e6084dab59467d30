using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    /// <summary>
    /// Klasse für eine Kategorie von Watchdogs.
    /// </summary>
    [DataContract(Namespace = "", Name = "optionWatchdogKategorien")]
    public class WatchdogKategorie : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        /// <summary>
        /// Schlüssel für XML Datei.
        /// </summary>
        private static string _xmlDatei = "Watchdog.WatchdogKategorien";

        /// <summary>
        /// Bool, ob die Kategorie in SWEET sichtbar sein soll.
        /// </summary>
        private bool _sweet;

        /// <summary>
        /// Bool, ob die Kategorie in SWEET sichtbar sein soll.
        /// </summary>
        [DataMember(Name = "sweet", Order = 1)]
        public bool sweet
        {
            get { return _sweet; }
            set
            {
                // Both properties are notified because sichtbarkeitSWEET is derived from sweet and
                // has no setter of its own.
                _sweet = value;
                this.HinweisEigenschaftGeaendert("sweet");
                this.HinweisEigenschaftGeaendert("sichtbarkeitSWEET");
            }
        }

        /// <summary>
        /// DMP Teil, der je nach Setting gezeigt wird.
        /// </summary>
        private const string SPEICHERWERTDMP = "dmp_teil";

        /// <summary>
        /// Liste der zugehörigen Watchdogs.
        /// </summary>
        private WatchdogDefinitionVFPListe _lstWatchdogDefinitionen;

        /// <summary>
        /// Liste der zugehörigen Watchdogs.
        /// </summary>
        public WatchdogDefinitionVFPListe lstWatchdogDefinitionen
        {
            get { return _lstWatchdogDefinitionen; }
            set { _lstWatchdogDefinitionen = value; }
        }

        /// <summary>
        /// Sichtbarkeit je nach Auswahl im Sweet Watchdog (setting)
        /// </summary>
        public Visibility sichtbarkeitSWEET
        {
            get
            {
                // The cast requires the application property to be set to a bool; if it is
                // missing, the unboxing throws. A category is hidden only when the setting is on
                // and the category is not marked sweet.
                if ((bool)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum] && !this.sweet)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Hinweis bei Ausführung.
        /// </summary>
        private string _hinweisUeberschrift;

        /// <summary>
        /// Hinweis bei Ausführung.
        /// </summary>
        public string hinweisUeberschrift
        {
            get { return _hinweisUeberschrift; }
            set { _hinweisUeberschrift = value; }
        }

        /// <summary>
        /// Setter für den Überschruft, der je nach DMP Teilnahme Angezeigt wird.
        /// </summary>
        /// <param name="artDMP">DMP Teilnahmeart</param>
        public void setzeHinweisUeberschrift(AuflistungenStammdaten.artDmpTeilnahme artDMP)
        {
            string warnungUeberschrift = "";

            // Only the category whose stored value is "dmp_teil" gets a heading that depends on
            // DMP participation; every other category gets the generic patient-check heading.
            if (holeAuswahlSpeicherWert(this) == SPEICHERWERTDMP)
            {
                switch (artDMP)
                {
                    // For unbekannt, and for any value not listed, the heading stays empty, and
                    // no ellipsis is added below.
                    case AuflistungenStammdaten.artDmpTeilnahme.unbekannt:
                        break;
                    case AuflistungenStammdaten.artDmpTeilnahme.ja:
                        warnungUeberschrift = SprachDateien.ladeZeichenKetten("wbWatchdogDMPTeilnahmeJa");
                        break;
                    case AuflistungenStammdaten.artDmpTeilnahme.frueher:
                        warnungUeberschrift = SprachDateien.ladeZeichenKetten("wbWatchdogDMPTeilnahmeFrueher");
                        break;
                    case AuflistungenStammdaten.artDmpTeilnahme.woanders:
                        warnungUeberschrift = SprachDateien.ladeZeichenKetten("wbWatchdogDMPTeilnahmeWoanders");
                        break;
                }
            }
            else
            {
                warnungUeberschrift = SprachDateien.ladeZeichenKetten("wbWatchdogPruefungBeiDiesemPatienten");
            }

            // The ellipsis is appended only to a non-empty heading, so an empty heading stays
            // empty.
            if (!string.IsNullOrEmpty(warnungUeberschrift)) { warnungUeberschrift += "..."; }
            this.hinweisUeberschrift = warnungUeberschrift;
        }

        /// <summary>
        /// Methode zum laden der vorhandenen Listen.
        /// </summary>
        /// <returns>Liste der Kategorien</returns>
        public static WatchdogKategorieListe ladeListe()
        {
            // Loads all watchdog definitions and hands them to the overload, so each call reads
            // both files.
            return ladeListe(WatchdogDefinitionVFP.ladeWatchdogs());
        }

        /// <summary>
        /// Methode zum laden der vorhandenen Listen.
        /// </summary>
        /// <returns>Liste der Kategorien</returns>
        public static WatchdogKategorieListe ladeListe(WatchdogDefinitionVFPListe lstDefinitionen)
        {
            DatenbehaelterXml<WatchdogKategorieListe, WatchdogKategorie> datenbehaelter = new DatenbehaelterXml<WatchdogKategorieListe, WatchdogKategorie> { xmlDatei = _xmlDatei };
            WatchdogKategorieListe lstWatchdogKategorie = datenbehaelter.ladeListe();

            foreach (WatchdogKategorie kat in lstWatchdogKategorie)
            {
                // Each category gets its own filtered list. If filtering fails this is null, and
                // entferneLeereKategorien would then throw on Count.
                kat.lstWatchdogDefinitionen = lstDefinitionen.filtereKategorie(kat.schluessel);
            }

            return lstWatchdogKategorie;
        }

        /// <summary>
        /// Liste der nur befüllten Kategorien.
        /// </summary>
        /// <param name="lstDefinitionen"></param>
        /// <returns></returns>
        public static WatchdogKategorieListe ladeListeNurBefuellte(WatchdogDefinitionVFPListe lstDefinitionen)
        {
            WatchdogKategorieListe lstKategorien = ladeListe(lstDefinitionen);
            // Removal happens after assignment, so only categories with at least one definition in
            // lstDefinitionen remain.
            lstKategorien.entferneLeereKategorien();
            return lstKategorien;
        }

        /// <summary>
        /// Methode, um eine einzelne Kategorie zu laden.
        /// </summary>
        /// <param name="speicherWert">Key</param>
        /// <returns>Gefundene Kategorie</returns>
        public static WatchdogKategorie holeOption(string speicherWert)
        {
            DatenbehaelterXml<WatchdogKategorieListe, WatchdogKategorie> datenbehaelter = new DatenbehaelterXml<WatchdogKategorieListe, WatchdogKategorie> { xmlDatei = _xmlDatei, predictorElement = x => x.speicherWert == speicherWert };
            WatchdogKategorie ausgewaehlt = datenbehaelter.ladeDatensatz();

            // The definitions are loaded even when no category matched; the lookup result is
            // checked only afterwards.
            WatchdogDefinitionVFPListe lstDefinition = WatchdogDefinitionVFP.ladeWatchdogs();
            if (ausgewaehlt != null)
            {
                ausgewaehlt.lstWatchdogDefinitionen = lstDefinition.filtereKategorie(ausgewaehlt.schluessel);
            }

            return ausgewaehlt;
        }

        /// <summary>
        /// Methode, um eine einzelne Kategorie zu laden.
        /// </summary>
        /// <param name="schluessel">Schlüssel</param>
        /// <returns>Gefundene Kategorie</returns>
        public static WatchdogKategorie holeOptionSchluessel(int schluessel)
        {
            DatenbehaelterXml<WatchdogKategorieListe, WatchdogKategorie> datenbehaelter = new DatenbehaelterXml<WatchdogKategorieListe, WatchdogKategorie> { xmlDatei = _xmlDatei, predictorElement = x => x.schluessel == schluessel };
            return datenbehaelter.ladeDatensatz();
        }
    }
}
