/*
 * Supplies fixed seed rows for the table dpv_system.gr_profile in the same way as the
 * gr_profile_graf seed class, through a constant table name and a method that rebuilds the
 * inherited record list. Each of its seven records carries a logical abstandard, an integer id and
 * id_templat, and a text name. The ids run from 1 to 7.
 */
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte;
using QuaroVio.Server.Daten.Basisklassen;
using System.Collections.Generic;

namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
    /// <summary>
    /// Keeps no fields. The table name and the records reach the base class only through the two
    /// overrides.
    /// </summary>
    public class IntialisierungInhaltGrafikProfil : InitialisierungInhaltDatenbankTabelleBasis
    {
        /// <summary>
        /// A fixed schema-qualified table name. Nothing here checks it against the database, so it
        /// must be kept in step by hand.
        /// </summary>
        protected override string NameTabelleDatenbank
        {
            get { return "dpv_system.gr_profile"; }
        }

        /// <summary>
        /// Assigns a new list on each call, so repeated calls replace the records instead of adding
        /// to them. Every text value here passes true as its third argument, while the
        /// gr_profile_graf seed passes false.
        /// </summary>
        protected override void InitialisiereDatensaetze()
        {
            // Only the record with id 1 has abstandard set to true, and it alone uses id_templat
            // 4. Ids 2 to 7 all use id_templat 1. Every name is a fixed string beginning with
            // "wb". In the gr_profile_graf seed, id 1 has six records and each other id has one.
            listeDatensaetzeInitialisierung = new List<InitialisierungInhaltDatenbankDatensatz>()
            {
                new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertLogisch("abstandard",true), new InitialisierungInhaltDatenbankWertGanzZahl("id",1), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",4), new InitialisierungInhaltDatenbankWertText("name","wbGrafikProfilStandard",true) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertLogisch("abstandard",false), new InitialisierungInhaltDatenbankWertGanzZahl("id",2), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertText("name","wbHbA1c",true) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertLogisch("abstandard",false), new InitialisierungInhaltDatenbankWertGanzZahl("id",3), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertText("name","wbInsulindosis",true) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertLogisch("abstandard",false), new InitialisierungInhaltDatenbankWertGanzZahl("id",4), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertText("name","wbGroesse",true) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertLogisch("abstandard",false), new InitialisierungInhaltDatenbankWertGanzZahl("id",5), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertText("name","wbGewicht",true) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertLogisch("abstandard",false), new InitialisierungInhaltDatenbankWertGanzZahl("id",6), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertText("name","wbBodyMassIndexKurz",true) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertLogisch("abstandard",false), new InitialisierungInhaltDatenbankWertGanzZahl("id",7), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertText("name","wbBlutdruckMittlererArteriellerDruck",true) } }
            };
        }
    }
}
