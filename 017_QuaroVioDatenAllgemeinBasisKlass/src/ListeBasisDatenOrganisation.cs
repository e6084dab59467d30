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
    /// <typeparam name="TBasisDatenOrganisation">Klasse mit Eigenschaften</typeparam>
    public class ListeBasisDatenOrganisation<TBasisDatenOrganisation> :
        ListeBasisDatenDatensatz<TBasisDatenOrganisation>,
        IListeBasisDatenOrganisation<TBasisDatenOrganisation>
        where TBasisDatenOrganisation : IBasisDatenOrganisation
    {
        /// <summary>
        /// <inheritdoc cref="IListeBasisDatenOrganisation{TBasisDatenOrganisation}"/>
        /// </summary>
        public Func<TBasisDatenOrganisation, string> EigenschaftSucheName => (x) => x.FeldSucheName;
        /// <summary>
        /// <inheritdoc cref="IListeBasisDatenOrganisation{TBasisDatenOrganisation}"/>
        /// </summary>
        public Func<TBasisDatenOrganisation, string> EigenschaftSucheOrt => (x) => x.FeldSucheOrt;
    }
}
