/*
 * Runs one integrity check once per database table. HoleTabellen finds the tables by reflection
 * over the patient-data classes that carry DatenVonPatientAttribute. Pruefe loops over those
 * tables. LadeXML calls AufrufProzedur.rufeProzedurAuf with "datenintegritaet", the subclass's
 * method name and the current table. The field _tabelle links these steps: Pruefe sets it before
 * each FuehrePruefungDurch call, and LadeXML and BehandleFehler read it. Subclasses supply the
 * lists of tables to exclude and include.
 */
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Protokollierung;
using QuaroVio.Allgemein.Funktionen.Schnittstellen;
using QuaroVio.Allgemein.Funktionen.SQL;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenzugriff.Tabellen;
using QuaroVio.Proxy.Funktionen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static QuaroVio.Allgemein.Funktionen.AllgemeineFunktionen;
using static QuaroVio.Allgemein.Funktionen.DateiFunktionen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using static QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenTrennungszeichen;
using static QuaroVio.Allgemein.Konstanten.IndizierungStrukturen;
using static QuaroVio.Allgemein.Konstanten.Konstanten;
using static QuaroVio.Allgemein.Konstanten.Kuerzel;
using static QuaroVio.Allgemein.Konstanten.Strukturen;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public abstract class PruefungTabellenBasis
        : PruefungBasis
    {
        #region Felder

        /// <summary>
        /// Read by LadeXML and BehandleFehler, so it only holds a meaningful value once Pruefe has
        /// set it.
        /// </summary>
        protected string _tabelle;               // zuletzt untersuchte Tabelle

        /// <summary>
        /// Maps every attributed patient-data type to its table name; types without a public
        /// _bezeichnungTabelle field keep an empty string. It is rebuilt on each HoleTabellen call.
        /// </summary>
        protected Dictionary<Type, string> _dictTypTabelle;

        #endregion


        #region abstrakte Eigenschaften

        /// <summary>
        /// Only filters the names found by reflection, not the names added from
        /// lstTabellenEinschluss.
        /// </summary>
        protected abstract List<string> lstTabellenAusschluss { get; }

        /// <summary>
        /// Added after the exclusion filter, so a name listed here is checked even if it is also in
        /// lstTabellenAusschluss.
        /// </summary>
        protected abstract List<string> lstTabellenEinschluss { get; }

        #endregion


        #region Methoden

        /// <summary>
        /// Returns a sorted list of table names without duplicates, or null if anything throws.
        /// Example: reflected tables B, A and B with A excluded, plus inclusion C, give B, B, C;
        /// Distinct and OrderBy then give B, C.
        /// </summary>
        protected List<string> HoleTabellen()
        {
            List<string> ltabellen = null;
            _dictTypTabelle = new Dictionary<Type, string>();

            try
            {
                List<Type> lAlleTypen = ladeKlassen("QuaroVio.Daten.Datenstrukturen.Patientendaten", typeof(DatenVonPatientAttribute));


                foreach (Type tt in lAlleTypen)
                {
                    _dictTypTabelle.Add(tt, string.Empty);
                }

                // GetField with only a name finds public fields, so types without a public
                // _bezeichnungTabelle are dropped here.
                List<Type> lgefiltert = lAlleTypen.Where(x => x.GetField("_bezeichnungTabelle") != null).ToList();

                List<string> istabellen = new List<string>();

                foreach (Type tt in lgefiltert)
                {
                    // GetValue(null) reads the field as a static field, and the cast expects a
                    // string.
                    string stabelle = (string)tt.GetField("_bezeichnungTabelle").GetValue(null);
                    _dictTypTabelle[tt] = stabelle;

                    if (!lstTabellenAusschluss.Contains(stabelle))
                    {
                        istabellen.Add(stabelle);
                    }
                }

                istabellen.AddRange(lstTabellenEinschluss);

                ltabellen = istabellen.Distinct().OrderBy(x => x).ToList();
            }
            catch (Exception ex)
            {
                // A failure here leaves ltabellen null, which Pruefe treats as a failed check.
                Fehlermeldungen.meldungNormal(ex);
                fuegeProtokollPruefungTextHinzu(ladeZeichenKetten("wbFehler"));
            }

            return ltabellen;
        }

        /// <summary>
        /// Returns false if the table list could not be built. Otherwise it returns true only when
        /// every table passed. A failing table does not stop the tables after it from being
        /// checked.
        /// </summary>
        protected override bool Pruefe()
        {
            List<string> ltabellen = HoleTabellen();

            if (ltabellen == null)
            {
                return false;
            }

            bool bret = true;

            foreach (string s in ltabellen)
            {
                // Must be set before FuehrePruefungDurch, because LadeXML and BehandleFehler
                // depend on _tabelle.
                _tabelle = s;

                if (!FuehrePruefungDurch())
                {
                    bret = false;
                }
            }

            return bret;
        }

        /// <summary>
        /// The procedure result is cast to string, so the call must return text or null.
        /// </summary>
        protected override string LadeXML() => ((string)AufrufProzedur.rufeProzedurAuf("datenintegritaet", BezeichnungMethode, _tabelle));

        /// <summary>
        /// Reports the exception together with the table name and adds the error text plus the
        /// table to the check protocol.
        /// </summary>
        protected override void BehandleFehler(Exception ex)
        {
            Fehlermeldungen.meldungNormal(ex, _tabelle);

            fuegeProtokollPruefungTextHinzu(ladeZeichenKetten("wbFehler") + " - " + _tabelle);
        }
        #endregion
    }
}
