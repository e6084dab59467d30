/*
 * Loads CGM readings as cgmsmesswert rows from a table in the dpv_sensordaten schema, named at
 * construction, and reports that name as the table name.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.Zusatz;
using QuaroVio.Server.Daten.Export.Csv.Patientendaten.Zusatz;
using QuaroVio.Server.Daten.Modelle;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.Zusatz
{
  public class DatenbankTabelleCGMEinzelmessung : DatenbankTabelleBasis<cgmsmesswert, CsvZuordnungCGMEinzelmessung>
  {
    /// <summary>
    /// Matches one or more ASCII letters, digits or underscores, so an empty name fails.
    /// </summary>
    private static readonly Regex _gueltigerNameTabelle = new Regex("^[A-Za-z0-9_]+$");

    private string _nameTabelleDatenbank;

    /// <summary>
    /// With the empty name, LadeDatenDatenbank returns an empty sequence without querying.
    /// </summary>
    public DatenbankTabelleCGMEinzelmessung(DPVModel modelDPV)
      : this(modelDPV, string.Empty)
    {
    }

    public DatenbankTabelleCGMEinzelmessung(DPVModel modelDPV, string nameTabelle)
      : base(modelDPV)
    {
      this._nameTabelleDatenbank = nameTabelle;
    }

    public override string HoleNameTabelle() => this._nameTabelleDatenbank;

    public override IEnumerable<cgmsmesswert> LadeDatenDatenbank()
    {
      // The name is concatenated into the SQL text, so only names passing the pattern reach the
      // query.
      if (this._nameTabelleDatenbank == null || !_gueltigerNameTabelle.IsMatch(this._nameTabelleDatenbank))
        return Enumerable.Empty<cgmsmesswert>();
      return this._modelDPV.Database.SqlQuery<cgmsmesswert>("SELECT * FROM dpv_sensordaten." + this._nameTabelleDatenbank);
    }
  }
}
