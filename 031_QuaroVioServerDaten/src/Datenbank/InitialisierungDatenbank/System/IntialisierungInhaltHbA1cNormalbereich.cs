/*
 * Declares one seed row for the dpv_system.sdshba1c table by overriding the base class's table
 * name and its record-building method.
 */
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank;
using QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte;
using QuaroVio.Server.Daten.Basisklassen;
using System;

namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
    public class IntialisierungInhaltHbA1cNormalbereich : InitialisierungInhaltDatenbankTabelleBasis
    {
        protected override string NameTabelleDatenbank => "dpv_system.sdshba1c";

        protected override void InitialisiereDatensaetze()
        {
            // Assigning a fresh list replaces any earlier content, so a repeated call still yields
            // one row, not two. global:: is needed because inside this namespace a bare System
            // would resolve to the enclosing ...InitialisierungDatenbank.System namespace first.
            listeDatensaetzeInitialisierung = new global::System.Collections.Generic.List<InitialisierungInhaltDatenbankDatensatz>(new InitialisierungInhaltDatenbankDatensatz[]
            {

               new InitialisierungInhaltDatenbankDatensatz {
                    // mittel and standard are double literals, so 5.05 is kept as its nearest
                    // binary value. The date carries no time part.
                    werteDatenbank = new global::System.Collections.Generic.List<IInitialisierungInhaltDatenbankWert>(new IInitialisierungInhaltDatenbankWert[]
                    {
                         new InitialisierungInhaltDatenbankWertDatum("datum", new DateTime(1901,1,1)),
                         new InitialisierungInhaltDatenbankWertGanzZahl("hba1c_id", 1),
                         new InitialisierungInhaltDatenbankWertKommaZahl("mittel", 5.05),
                         new InitialisierungInhaltDatenbankWertText("signatur","<<signatur>>",false),
                         new InitialisierungInhaltDatenbankWertKommaZahl("standard", 0.25)
                    })
                    },

            });

        }
    }
}
