/*
 * Supplies three fixed seed records for the table dpv_system.zus_profile through two overrides of
 * InitialisierungInhaltDatenbankTabelleBasis. NameTabelleDatenbank gives the schema-qualified
 * target, and InitialisiereDatensaetze fills the inherited field listeDatensaetzeInitialisierung.
 * Each record is a list of column values that pairs a text value for bezeich with an integer
 * id_profil. The view class uebersicht_profile_zusammenfassung reads columns with the same two
 * names and uses id_profil as its key.
 */
namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
    /// <summary>
    /// Die Klasse repräsentiert die Tabelle 'zus_profile' in der Datenbankdomäne 'dpv_system'.
    /// </summary>
    public class IntialisierungInhaltZusammenfassungProfil : Basisklassen.InitialisierungInhaltDatenbankTabelleBasis
    {
        /// <summary>
        /// Name der Datenbanktabelle mit der Datenbankdomäne.
        /// </summary>
        protected override string NameTabelleDatenbank => "dpv_system.zus_profile";

        /// <summary>
        /// Initialisiert die Tabellendaten der betreffenden Datenbanktabelle,
        /// welche anschließend auf dem Datenbankserver aktualisiert werden.
        /// </summary>
        override protected void InitialisiereDatensaetze()
        {
            // Assigns a fresh list, so whatever the field held before is no longer referenced;
            // calling the method twice yields the same three records, not six.
            listeDatensaetzeInitialisierung = new global::System.Collections.Generic.List<Allgemein.Basisklassen.InitialisierungDatenbank.InitialisierungInhaltDatenbankDatensatz>
            {
                // A record is only its werteDatenbank list; the record object itself carries no
                // key, so the id_profil entry inside each list is what sets one record apart from
                // another.
                new Allgemein.Basisklassen.InitialisierungDatenbank.InitialisierungInhaltDatenbankDatensatz()
                {
                    // Each value names its column as a string, so a renamed column must be changed
                    // here by hand to match.
                    werteDatenbank = new global::System.Collections.Generic.List<Allgemein.Basisklassen.InitialisierungDatenbank.Werte.IInitialisierungInhaltDatenbankWert>
                    {
                        // The three text values differ only in their last argument, " 1", " 2" and
                        // " 3" with a leading space, which follows the id_profil of the same
                        // record.
                        new Allgemein.Basisklassen.InitialisierungDatenbank.Werte.InitialisierungInhaltDatenbankWertText("bezeich", "wbProfil", true, " 1"),
                        new Allgemein.Basisklassen.InitialisierungDatenbank.Werte.InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 1)
                    }
                },
                new Allgemein.Basisklassen.InitialisierungDatenbank.InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new global::System.Collections.Generic.List<Allgemein.Basisklassen.InitialisierungDatenbank.Werte.IInitialisierungInhaltDatenbankWert>
                    {
                        // Second record: text suffix " 2" next to id_profil 2.
                        new Allgemein.Basisklassen.InitialisierungDatenbank.Werte.InitialisierungInhaltDatenbankWertText("bezeich", "wbProfil", true, " 2"),
                        new Allgemein.Basisklassen.InitialisierungDatenbank.Werte.InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 2)
                    }
                },
                new Allgemein.Basisklassen.InitialisierungDatenbank.InitialisierungInhaltDatenbankDatensatz()
                {
                    werteDatenbank = new global::System.Collections.Generic.List<Allgemein.Basisklassen.InitialisierungDatenbank.Werte.IInitialisierungInhaltDatenbankWert>
                    {
                        // Third record: suffix " 3" with id_profil 3; a new profile would follow
                        // the same pattern with the next number.
                        new Allgemein.Basisklassen.InitialisierungDatenbank.Werte.InitialisierungInhaltDatenbankWertText("bezeich", "wbProfil", true, " 3"),
                        new Allgemein.Basisklassen.InitialisierungDatenbank.Werte.InitialisierungInhaltDatenbankWertGanzZahl("id_profil", 3)
                    }
                }
            };
        }
    }
}
