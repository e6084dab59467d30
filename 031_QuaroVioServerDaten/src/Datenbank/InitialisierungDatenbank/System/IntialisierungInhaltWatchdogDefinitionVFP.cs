/*
 * Seeds dpv_system.watchdog with thirteen rows, wd_id 1 through 13, each of which sets only the
 * logical column aktiv, always to false. The overridden record method builds the rows and stores
 * them in the inherited list field. The base class supplies everything else, so this class keeps
 * no state of its own. No row in this seed has aktiv set to true.
 */
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte;
using QuaroVio.Server.Daten.Basisklassen;

namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
    /// <summary>
    /// The class differs from the other seed classes in this folder only in its table name and its
    /// rows, and it adds no fields or methods.
    /// </summary>
    public class IntialisierungInhaltWatchdogDefinitionVFP : InitialisierungInhaltDatenbankTabelleBasis
    {
        /// <summary>
        /// All thirteen rows target this one table, and the same name is returned on every access.
        /// </summary>
        protected override string NameTabelleDatenbank => "dpv_system.watchdog";

        /// <summary>
        /// Each row names just two columns, aktiv and wd_id. Any other column of the table gets no
        /// value from this seed, and wd_id is the only thing that tells otherwise identical rows
        /// apart.
        /// </summary>
        protected override void InitialisiereDatensaetze()
        {
            // Assigning a new list replaces whatever the field held, so a repeated call leaves
            // thirteen rows rather than twenty-six. The array is copied into the list in written
            // order, so wd_id 1 comes first and 13 last. global:: is needed because inside this
            // namespace a bare System would refer to ...InitialisierungDatenbank.System.
            listeDatensaetzeInitialisierung = new global::System.Collections.Generic.List<InitialisierungInhaltDatenbankDatensatz>(new InitialisierungInhaltDatenbankDatensatz[]
            {
                 new InitialisierungInhaltDatenbankDatensatz {
                    // aktiv uses the logical value type and wd_id the whole-number type. As an
                    // example, the fifth element is wd_id 5 with aktiv false. Ids 1 to 13 are all
                    // taken in order, so an added row needs an id outside that range.
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 1)

                    })
                    },

                  new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                         new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 2)

                        })
                        },

                   new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                        {
                            new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 3)
                        })
                        },


                new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 4)

                    })
                    },

                           new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                         new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 5)

                    })
                    },

                  new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                        {
                            new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 6)
                        })
                        },


                           new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 7)

                    })
                    },

                new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                         new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 8)

                        })
                        },

                                   new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                        {
                            new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 9)
                        })
                        },


                           new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 10)

                    })
                    },

                new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                         new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 11)

                        })
                        },

                                   new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                        {
                            new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 12)
                        })
                        },


                           new InitialisierungInhaltDatenbankDatensatz {
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                        new InitialisierungInhaltDatenbankWertLogisch("aktiv", false),
                        new InitialisierungInhaltDatenbankWertGanzZahl("wd_id", 13)

                    })
                    }

            });

        }
    }
}
