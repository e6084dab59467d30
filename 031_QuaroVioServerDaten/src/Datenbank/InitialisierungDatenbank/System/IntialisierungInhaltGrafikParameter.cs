/*
 * Supplies fixed seed rows for the table dpv_system.gr_profile_graf by overriding two members of
 * the shared initialization base class: one gives the table name and one fills the inherited
 * record list. Each record is a list of typed column values, and each value pairs a column name
 * with a value. Here every record has three integers (id, id_templat, schluessel) and one text
 * (zeitpunkt). The base class decides how and when the records are written. This class only
 * declares what they contain.
 */
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte;
using QuaroVio.Server.Daten.Basisklassen;
using System.Collections.Generic;

namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
    /// <summary>
    /// Keeps no fields of its own. Everything it produces goes into members inherited from
    /// InitialisierungInhaltDatenbankTabelleBasis, so another seed table can follow the same
    /// pattern of one table name plus one record list.
    /// </summary>
    public class IntialisierungInhaltGrafikParameter : InitialisierungInhaltDatenbankTabelleBasis
    {
        /// <summary>
        /// Returns the schema-qualified name as a constant string. A rename of the table or schema
        /// in the database needs the same change here, or the seed rows no longer match the table.
        /// </summary>
        protected override string NameTabelleDatenbank
        {
            get { return "dpv_system.gr_profile_graf"; }
        }

        /// <summary>
        /// Assigns a new list instead of appending to the inherited one, so calling it twice still
        /// leaves twelve records, not twenty-four. Column names are plain strings, so the compiler
        /// does not catch a misspelling.
        /// </summary>
        protected override void InitialisiereDatensaetze()
        {
            // The twelve records fall into two groups. In the first six, id is 1 and id_templat
            // and schluessel run together from 1 to 6. In the next six, ids run from 2 to 7,
            // id_templat is always 1 and schluessel runs from 1 to 6. So id alone repeats, but
            // each pair of id and id_templat occurs once. zeitpunkt is "Insulin" for two records
            // (id 1 with id_templat 1, and id 2) and empty text for the other ten. Ids 1 to 7 are
            // the same numbers the gr_profile seed uses.
            listeDatensaetzeInitialisierung = new List<InitialisierungInhaltDatenbankDatensatz>()
            {
                new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",1), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",1), new InitialisierungInhaltDatenbankWertText("zeitpunkt","Insulin",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",1), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",2), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",2), new InitialisierungInhaltDatenbankWertText("zeitpunkt","",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",1), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",3), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",3), new InitialisierungInhaltDatenbankWertText("zeitpunkt","",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",1), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",4), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",4), new InitialisierungInhaltDatenbankWertText("zeitpunkt","",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",1), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",5), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",5), new InitialisierungInhaltDatenbankWertText("zeitpunkt","",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",1), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",6), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",6), new InitialisierungInhaltDatenbankWertText("zeitpunkt","",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",2), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",1), new InitialisierungInhaltDatenbankWertText("zeitpunkt","Insulin",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",3), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",2), new InitialisierungInhaltDatenbankWertText("zeitpunkt","",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",4), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",3), new InitialisierungInhaltDatenbankWertText("zeitpunkt","",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",5), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",4), new InitialisierungInhaltDatenbankWertText("zeitpunkt","",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",6), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",5), new InitialisierungInhaltDatenbankWertText("zeitpunkt","",false) } }
                        , new InitialisierungInhaltDatenbankDatensatz{werteDatenbank=new List<IInitialisierungInhaltDatenbankWert>() { new InitialisierungInhaltDatenbankWertGanzZahl("id",7), new InitialisierungInhaltDatenbankWertGanzZahl("id_templat",1), new InitialisierungInhaltDatenbankWertGanzZahl("schluessel",6), new InitialisierungInhaltDatenbankWertText("zeitpunkt","",false) } }
            };
        }

    }
}
