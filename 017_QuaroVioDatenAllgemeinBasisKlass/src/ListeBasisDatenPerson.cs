using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassenMeldungen;
using QuaroVio.Allgemein.Einstellungsdateien.TextdateienKrankenhaus;
using QuaroVio.Allgemein.Funktionen.Datenbankverbindung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Meldungen;
using QuaroVio.Allgemein.SQL;
using QuaroVio.Allgemein.SQL.SQLStatement.SELECT;
using QuaroVio.Allgemein.Statische_Klassen;
using System;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// <inheritdoc/>
    /// </summary>
    /// <typeparam name="TBasisDatenPerson">Klasse mit Eigenschaften</typeparam>
    public class ListeBasisDatenPerson<TBasisDatenPerson> :
        ListeBasisDatenDatensatz<TBasisDatenPerson>,
        IListeBasisDatenPerson<TBasisDatenPerson>
        where TBasisDatenPerson : IBasisDatenPerson
    {
        /// <summary>
        /// <inheritdoc cref="IListeBasisDatenPerson{TBasisDatenPerson}"/>
        /// </summary>
        public Func<TBasisDatenPerson, string> EigenschaftSucheVorname => (x) => x.FeldSucheVorname;
        /// <summary>
        /// <inheritdoc cref="IListeBasisDatenPerson{TBasisDatenPerson}"/>
        /// </summary>
        public Func<TBasisDatenPerson, string> EigenschaftSucheNachname => (x) => x.FeldSucheNachname;
    }
}
