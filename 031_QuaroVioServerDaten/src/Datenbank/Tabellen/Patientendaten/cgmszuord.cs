/*
 * Maps dpv_patientendaten.cgmszuord rows to an entity keyed by pat_nr alone, so each patient
 * number has at most one row, linked to one diabetik. Unlike the other patient tables here, it
 * derives from DatenbankBasis.
 */
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

[Table ( "dpv_patientendaten.cgmszuord" )]
public class cgmszuord : DatenbankBasis
  {
  [StringLength ( 10 )]
  public string dateiname { get; set; }

  [Key]
  public int pat_nr { get; set; }

  public virtual diabetik diabetik { get; set; }

  public override int primaerschluessel => this.pat_nr;
  }
