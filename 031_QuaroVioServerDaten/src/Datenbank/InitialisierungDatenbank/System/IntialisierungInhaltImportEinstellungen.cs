/*
 * Declares the single seed row of dpv_system.import_einstell, with art HL7, verarbeit 0 and
 * zeitraum 9.
 */
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte;
using QuaroVio.Server.Daten.Basisklassen;

namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
    public class IntialisierungInhaltImportEinstellungen : InitialisierungInhaltDatenbankTabelleBasis
    {
        protected override string NameTabelleDatenbank => "dpv_system.import_einstell";

        protected override void InitialisiereDatensaetze()
        {
            // A new list replaces the inherited field, so repeated calls add no rows. global::
            // keeps System from binding to this file's own ...InitialisierungDatenbank.System
            // namespace.
            listeDatensaetzeInitialisierung = new global::System.Collections.Generic.List<InitialisierungInhaltDatenbankDatensatz>(new InitialisierungInhaltDatenbankDatensatz[]
            {

                new InitialisierungInhaltDatenbankDatensatz {
                    // Values are keyed by column name, and the text value's false argument is
                    // passed through as given.
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                         new InitialisierungInhaltDatenbankWertText("art","HL7",false),
                         new InitialisierungInhaltDatenbankWertGanzZahl("verarbeit", 0),
                         new InitialisierungInhaltDatenbankWertGanzZahl("zeitraum", 9)
                    })
                    },
            });

        }
    }
}
