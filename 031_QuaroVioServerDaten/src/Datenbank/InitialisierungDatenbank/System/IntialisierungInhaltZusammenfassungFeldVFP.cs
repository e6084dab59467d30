/*
 * Holds the fixed seed rows for the table named by NameTabelleDatenbank, written out as literal
 * data rather than computed. The class plugs into InitialisierungInhaltDatenbankTabelleBasis by
 * overriding two protected members: the table name and InitialisiereDatensaetze.
 * InitialisiereDatensaetze fills the inherited listeDatensaetzeInitialisierung field with 37
 * records. Each record is a list of four typed column values: id_profil, position and schluessel
 * as whole numbers, and trenner as a boolean. The records fall into three profiles, numbered 1 to
 * 3. This class only builds the list; nothing in it reads the list back, so what is done with the
 * records is up to the base type.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using QuaroVio.Server.Daten.Basisklassen;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte;

namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
    /// <summary>
    /// Keeps no state of its own; everything it produces lands in members inherited from the base
    /// type. Editing the seed content means editing the literal list below. In the shown data, each
    /// profile numbers its positions from 1 upward with no gaps, and no position repeats within a
    /// profile. No schluessel value repeats within a profile either. Keep these patterns when
    /// inserting or removing a record, for example by renumbering the later positions of that
    /// profile. The code itself checks none of them.
    /// </summary>
    public class IntialisierungInhaltZusammenfassungFeldVFP : InitialisierungInhaltDatenbankTabelleBasis
    {
         #region nicht-öffentliche Methoden
        /// <summary>
        /// The target is named with a schema prefix, dpv_system, followed by the table name,
        /// zus_felder. The two parts are joined by a dot. This is the only place this class names
        /// the table. If either the schema or the table is renamed, this string must change with
        /// it, and nothing at compile time catches a mismatch.
        /// </summary>
        protected override string NameTabelleDatenbank { get => "dpv_system.zus_felder"; }
        /// <summary>
        /// Builds the whole result in one object-initializer expression and assigns it to the
        /// inherited field. It takes no input and has no branches, so there is no empty or null
        /// case to handle. Because the field gets a new list each time, calling the method a second
        /// time replaces the earlier list instead of appending to it. A repeated call therefore
        /// yields the same 37 records, not 74.
        /// </summary>
        protected override void InitialisiereDatensaetze()
        {
        	// Records are ordered by profile, then by position: profile 1 covers positions 1 to
        	// 12, profile 2 covers 1 to 13 and profile 3 covers 1 to 12, giving 12 + 13 + 12 = 37
        	// entries. For example, the third entry is profile 1, position 3, schluessel 42,
        	// trenner true. The same schluessel can appear in several profiles with different
        	// settings. Schluessel 47 sits at position 1 in both profile 1 and profile 2, with
        	// trenner true in the first and false in the second. So trenner belongs to the profile
        	// and position entry, not to the schluessel.
        	listeDatensaetzeInitialisierung = new List<InitialisierungInhaltDatenbankDatensatz>() {
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        // Every record repeats the same four column names in the same order, each
        	        // wrapped in a typed value object. The GanzZahl wrapper carries the three
        	        // integers and the Logisch wrapper carries the boolean. The names are plain
        	        // strings, so a typo or a renamed column only shows up when the records are
        	        // used, not when the code compiles. Trenner varies by profile: profile 1 sets
        	        // it on 7 of its 12 entries, profile 2 on 3 of its 13, and profile 3 on none
        	        // of its 12. New records should copy this four-value shape so that they match
        	        // the rest.
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 47),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", true),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 43),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", true),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 42),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", true),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 4),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 62),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 5),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 44),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", true),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 6),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 45),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 7),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 51),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", true),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 8),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 52),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", true),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 9),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 58),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 10),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 59),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 11),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 17),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", true),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 12),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 54),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 47),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 74),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", true),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 75),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 4),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 2),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 5),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 54),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 6),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 16),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 7),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 57),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", true),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 8),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 83),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 9),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 84),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 10),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 20),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 11),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 80),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", true),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 12),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 81),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 13),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 82),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 1),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 51),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 2),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 52),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 58),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 4),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 59),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 5),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 53),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 6),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 72),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 7),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 71),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 8),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 78),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 9),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 77),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 10),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 66),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 11),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 8),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    },
        	    new InitialisierungInhaltDatenbankDatensatz()
        	    {
        	        werteDatenbank = new List<IInitialisierungInhaltDatenbankWert>()
        	        {
        
							new InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3),
							new InitialisierungInhaltDatenbankWertGanzZahl("position", 12),
							new InitialisierungInhaltDatenbankWertGanzZahl("schluessel", 67),
							new InitialisierungInhaltDatenbankWertLogisch("trenner", false),
        	        }
        	    }
            };

        }

        #endregion
    }
}
