/*
 * Maps dpv_patientendaten.pat_zahlen rows to an entity keyed by pz_id, holding three nullable
 * counts and a nullable jahr. Because jahr is not part of the key, nothing in these annotations
 * prevents two rows for the same year.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

[Table ( "dpv_patientendaten.pat_zahlen" )]
public class pat_zahlen : DatenbankPatientendatenBasis
  {
  public int? anz_t1 { get; set; }

  public int? anz_t2 { get; set; }

  public int? anz_t3 { get; set; }

  public int? jahr { get; set; }

  [Key]
  public int pz_id { get; set; }

  [StringLength ( 5 )]
  public string signatur { get; set; }

  public override int primaerschluessel => this.pz_id;
  }
