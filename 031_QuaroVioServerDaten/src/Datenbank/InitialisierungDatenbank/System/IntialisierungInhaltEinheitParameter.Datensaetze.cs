/*
 * Supplies the fixed rows for one database table as plain data, by overriding a hook of
 * InitialisierungInhaltDatenbankTabelleBasis in this partial class. InitialisiereDatensaetze
 * builds a list of InitialisierungInhaltDatenbankDatensatz objects and stores it in
 * listeDatensaetzeInitialisierung, a field it shares with the base class. Each row is a list of
 * named values: an integer for def_id, texts for einheit, param, signatur and stellen, and
 * KommaZahl values for og and ug. No logic runs here, and code outside this method decides what is
 * written from the list and when.
 */
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte;
using QuaroVio.Server.Daten.Basisklassen;
using System.Collections.Generic;

namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
    public partial class IntialisierungInhaltEinheitParameter : InitialisierungInhaltDatenbankTabelleBasis
    {
        /// <summary>
        /// Each call builds a new list and assigns it to the field, replacing the old one. A second
        /// call therefore yields the same rows again rather than doubling them. The method takes no
        /// input and every value is a literal, so no row depends on runtime data. To add a row,
        /// copy one whole block with all seven named entries. Every existing row carries the same
        /// seven names, and a row missing one would differ in shape from all the others.
        /// </summary>
        protected override void InitialisiereDatensaetze()
        {
            // Rows appear in a fixed order. param is the only entry whose text differs from row to
            // row, and no param text repeats. def_id is 1 in every row, so it does not tell rows
            // apart. Units are stored per row as plain text and are not converted: chol uses
            // mmol/l while bz uses mg/dl. Several einheit texts contain the µ sign, so the source
            // file must keep its character encoding for that text to reach the database unchanged.
            listeDatensaetzeInitialisierung = new List<InitialisierungInhaltDatenbankDatensatz>
            {
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    // Within each row the seven values follow the same order, def_id, einheit, og,
                    // param, signatur, stellen, ug, which is alphabetical by name. In most rows
                    // both og and ug are 0. kalium carries 5.4 and 3.5 and natrium carries 145 and
                    // 135, while a few rows, such as bz with 150 or hba1c with 7, set only og.
                    // stellen holds a pattern of nines, for example "999.9" with three digits
                    // before the point and one after. In some rows, such as be and ak_ica, stellen
                    // is empty text, but the entry is still present. signatur holds the same
                    // literal text in every row.
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 5),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "chol_ldl"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 5),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "chol_hdl"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µg/min"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 15),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "urin_album"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mg/dl"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 150),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "bz"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "%"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "uz"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 5),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "chol"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 5),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "tg"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "%"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 7),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "hba1c"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µg/100ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "sd_t4"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "krea"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "ng/dl"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "sd_fte"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "9.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "ng/dl"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "sd_ft3"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "9.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "ng/100ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "sd_t3"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µU/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "sd_tsh"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "ml/min"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ecc"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "ng/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "c_pep"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "fructo"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "9999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ggt"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "got"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "gpt"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "ml/min"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "gfr"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "BE12"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "be"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "/Woche"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "sport_woch"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "JDF-U"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_ica"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "nU/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_insulin"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mU/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_gad"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_ia2"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_nnr"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_sd_mak"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_sd_tak"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_sd_tra"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_glia_g"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "9999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_glia_a"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "9999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_ttga"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "9999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "nU/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_kuhmilc"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_beleg"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_znt8"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "g/dl"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "hb"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µg/dl"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "eisen"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µg/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ferritin"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "g/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "transferrn"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "9.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "crp"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "lpa"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "pmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "vit_b12"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "nmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "vit_d"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "harnsaeur"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "Mio/µl"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ery"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 5.4),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "kalium"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 3.5),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 145),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "natrium"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 135),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "Titer"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_endom"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "9999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mg/dl"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_igages"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mg/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "cys_c"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/ml"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ak_tgaigg"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "9999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "bikarb_blu"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "hydrbut"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ck"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "hcy"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µmol/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "apob"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "amylase"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "U/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "lipase"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mg/gKrea"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ua_acr"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "µg/min"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ua_samm"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mg/dl"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "ua_konz"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: ""),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "10^9/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "leuko"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "10^9/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "thrombo"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "9999.9"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "%"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "hk"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "99"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
                new InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
                    {
                        new InitialisierungInhaltDatenbankWertGanzZahl(nameParameter : "def_id", wert: 1),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "einheit", wert: "mU/l"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "og", wert : 0),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "param", wert : "insulin"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "signatur", wert: "<<signatur>>"),
                        new InitialisierungInhaltDatenbankWertText(nameParameter : "stellen", wert: "999"),
                        new InitialisierungInhaltDatenbankWertKommaZahl(nameParameter : "ug", wert : 0),
                    }
                },
            };
        }
    }
}
