/*
 * Pairs a watchdog rule, held as a WatchdogDefinitionXML option and serialized by its key as
 * wd_id, with an active flag. Rows are loaded, saved and checked through the data containers on
 * the table named by the tblSystemWatchdog language string. pruefeRegeln is the checking path: it
 * requires the watchdog application property to be true, loads the rules reported by the
 * watchdogpruefung routine for a patient, and filters them with entferneNichtZugeordnet. When
 * istSWEETZentrum is set, it also filters with entferneNichtSWEET. erstelleListe builds rows from
 * a '#'-separated id string.
 */
using QuaroVio.Allgemein.BasisKlassen.Ausnahmen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [DataContract(Name = "vfpwatchdogdefinition", Namespace = "")]
    public class WatchdogDefinitionVFP : BasisEingabe
    {
        /// <summary>
        /// Serialized key of watchdogDefinition. Setting it looks the option up by id, so the id
        /// constructor resolves the definition at once.
        /// </summary>
        [DataMember(Name = "wd_id")]
        public int watchdogID
        {
            get { return AuswahlOption.holeAuswahlOptionSchluessel(watchdogDefinition); }
            set { watchdogDefinition = WatchdogDefinitionXML.holeOption(value); }
        }

        private WatchdogDefinitionXML _watchdogDefinition;
        public WatchdogDefinitionXML watchdogDefinition
        {
            get { return _watchdogDefinition; }
            set { _watchdogDefinition = value; HinweisEigenschaftGeaendert("watchdogDefinition"); }
        }

        private bool _istAktiv;
        [DataMember(Name = "aktiv")]
        public bool istAktiv
        {
            get { return _istAktiv; }
            set { _istAktiv = value; HinweisEigenschaftGeaendert("istAktiv"); }
        }
        
        public static string _bezeichnungTabelle = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("tblSystemWatchdog");
        private const string BEZEICHNUNGXMLALIAS = "vfpwatchdogdefinition";

        public WatchdogDefinitionVFP()
            : base()
        {
        }

        public WatchdogDefinitionVFP(int id)
            :base()
        {
            watchdogID = id;
        }

        public static WatchdogDefinitionVFPListe ladeWatchdogs()
        {
            WatchdogDefinitionVFPListe lst = DatenbehaelterUntersuchungsdaten.ladeDatensatzListeSystem<WatchdogDefinitionVFPListe, WatchdogDefinitionVFP>(BEZEICHNUNGXMLALIAS, WatchdogDefinitionVFP._bezeichnungTabelle);
            // Every caller, including ladeWatchdogsAktiv, receives the list only after it passes
            // through entferneNichtZugeordnet.
            lst.entferneNichtZugeordnet();

            return lst;
        }

        public static WatchdogDefinitionVFPListe ladeWatchdogsAktiv()
        {
            return ladeWatchdogs().filtereAktiv();
        }

        private static WatchdogDefinitionVFPListe ladeRegelnVerletzt(int patNum)
        {
            DatenbehaelterDBF<WatchdogDefinitionVFPListe, WatchdogDefinitionVFP> db = new DatenbehaelterDBF<WatchdogDefinitionVFPListe, WatchdogDefinitionVFP> { vfpFunktion = "watchdogpruefung", xmlDatenVertrag = BEZEICHNUNGXMLALIAS, tabelle = WatchdogDefinitionVFP._bezeichnungTabelle, patient = patNum };
            return db.ladeListe();
        }

        public static void speichereWatchdog(WatchdogDefinitionVFPListe lstDefinitionen)
        {
            DatenbehaelterUntersuchungsdaten.speichereDatensatzSystem<WatchdogDefinitionVFPListe, WatchdogDefinitionVFP>(lstDefinitionen, "speicherewatchdog", BEZEICHNUNGXMLALIAS);
        }

        public static WatchdogDefinitionVFPListe pruefeRegeln(int patNum)
        {
            // The unboxing cast requires the watchdog property to hold a bool. A missing entry is
            // null, and casting it throws NullReferenceException.
            if ((bool) Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.watchdog] == false)
            {
                throw new WatchdogAusnahme();
            }


            WatchdogDefinitionVFPListe lstDefinitionen = ladeRegelnVerletzt(patNum);
            // A null or empty result raises the same WatchdogAusnahme as a disabled watchdog, so
            // both cases end the check through the exception.
            if (lstDefinitionen == null || lstDefinitionen.Count == 0)
            {
                throw new WatchdogAusnahme();
            }

            lstDefinitionen.entferneNichtZugeordnet();

            if ((bool)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum])
            {
                lstDefinitionen.entferneNichtSWEET();
            }

            return lstDefinitionen;             
        }

        /// <summary>
        /// Parses input such as "3#7#12#" into three rows, each resolving its definition through
        /// watchdogID. Null or empty input gives an empty list.
        /// </summary>
        public static WatchdogDefinitionVFPListe erstelleListe(string ids)
        {
            WatchdogDefinitionVFPListe lstWatchdogDefinition = new WatchdogDefinitionVFPListe();
            if(string.IsNullOrEmpty(ids))
            {
                return lstWatchdogDefinition;
            }

            // Only one trailing '#' is removed. Any further empty parts fail to parse and are
            // skipped below.
            if (ids.EndsWith("#")){
                ids = ids.Substring(0, ids.Length - 1);
            }

            string[] idsAngetroffen = ids.Split('#');
            int value = 0;
            foreach(string s in idsAngetroffen)
            {
                // Parts that are not integers are skipped silently instead of raising an error.
                if(int.TryParse(s, out value))
                {
                    lstWatchdogDefinition.Add(new WatchdogDefinitionVFP(value));
                }
            }

            return lstWatchdogDefinition;
        }
    }
}
