/*
 * Seeds dpv_system.umlaute with eight rows, all under art xDT, each pairing one special character
 * (ersetz) with a field name and an id. The overridden record method builds the rows and stores
 * them, in the order written, in the inherited list field. Lower- and uppercase umlauts come in
 * pairs whose field names differ only by a trailing g, such as uml_ae for ä and uml_aeg for Ä. ß
 * and µ have one row each.
 */
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte;
using QuaroVio.Server.Daten.Basisklassen;

namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
    /// <summary>
    /// The class holds no state of its own, and everything it contributes goes through the two
    /// overrides below.
    /// </summary>
    public class IntialisierungInhaltUmlaute : InitialisierungInhaltDatenbankTabelleBasis
    {
        /// <summary>
        /// All eight rows below go to this one table, so renaming it moves every row. The
        /// dpv_system prefix is the same one used by the other seed classes in this folder.
        /// </summary>
        protected override string NameTabelleDatenbank => "dpv_system.umlaute";

        /// <summary>
        /// uml_id runs from 1 to 8 in list order with no gaps or repeats. It is the only numeric
        /// value in each row, so a new character needs an id that none of the eight rows uses.
        /// </summary>
        protected override void InitialisiereDatensaetze()
        {
            // Building a new list from the array copies the rows in written order and replaces any
            // earlier list, so calling the method again does not double the rows. global:: is
            // required because inside this namespace a bare System would first find
            // ...InitialisierungDatenbank.System.
            listeDatensaetzeInitialisierung = new global::System.Collections.Generic.List<InitialisierungInhaltDatenbankDatensatz>(new InitialisierungInhaltDatenbankDatensatz[]
            {
                new InitialisierungInhaltDatenbankDatensatz {
                    // Each ersetz value is a single non-ASCII character, so the file must stay in
                    // an encoding that keeps ä, Ä, ö, Ö, ü, Ü, ß and µ intact. A file saved in the
                    // wrong encoding would change the stored text without any build error. Every
                    // text value here passes false as its third argument.
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertText("art","xDT",false),
                        new InitialisierungInhaltDatenbankWertText("ersetz","ä",false),
                        new InitialisierungInhaltDatenbankWertText("feldname","uml_ae",false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("uml_id", 1)
                    })
                    },

                new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertText("art","xDT",false),
                        new InitialisierungInhaltDatenbankWertText("ersetz","Ä",false),
                        new InitialisierungInhaltDatenbankWertText("feldname","uml_aeg",false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("uml_id", 2)
                        })
                        },

                                        new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertText("art","xDT",false),
                        new InitialisierungInhaltDatenbankWertText("ersetz","ö",false),
                        new InitialisierungInhaltDatenbankWertText("feldname","uml_oe",false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("uml_id", 3)
                        })
                        },


                new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertText("art","xDT",false),
                        new InitialisierungInhaltDatenbankWertText("ersetz","Ö",false),
                        new InitialisierungInhaltDatenbankWertText("feldname","uml_oeg",false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("uml_id", 4)
                        })
                        },


                new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertText("art","xDT",false),
                        new InitialisierungInhaltDatenbankWertText("ersetz","ü",false),
                        new InitialisierungInhaltDatenbankWertText("feldname","uml_ue",false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("uml_id", 5)
                    })
                    },

                new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                         new InitialisierungInhaltDatenbankWertText("art","xDT",false),
                         new InitialisierungInhaltDatenbankWertText("ersetz","Ü",false),
                         new InitialisierungInhaltDatenbankWertText("feldname","uml_ueg",false),
                         new InitialisierungInhaltDatenbankWertGanzZahl("uml_id", 6)
                        })
                        },


                                      new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertText("art","xDT",false),
                        new InitialisierungInhaltDatenbankWertText("ersetz","ß",false),
                        new InitialisierungInhaltDatenbankWertText("feldname","uml_sz",false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("uml_id", 7)
                        })
                        },


                new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertText("art","xDT",false),
                        new InitialisierungInhaltDatenbankWertText("ersetz","µ",false),
                        new InitialisierungInhaltDatenbankWertText("feldname","uml_my",false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("uml_id", 8)
                    })
                    }

            });

        }
    }
}
