/*
 * Maps each row of table dpv_patientendaten.aenderng to an Entity Framework entity keyed by a
 * 64-bit aend_id. Three of its text columns use the VerschluesselungTextKonvertierer type instead
 * of string. Two of those get their size from VerschluesselungZeichenkettenlaenge rather than
 * StringLength.
 */
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

[Table ( "dpv_patientendaten.aenderng" )]
public class aenderng : DatenbankPatientendatenBasis
  {
  /// <summary>
  /// Int64 rather than the int used by the other keys here, so aend_id values can go beyond int's
  /// limit of about 2.1 billion.
  /// </summary>
  [Key]
  public Int64 aend_id { get; set; }

  public DateTime? aenddate { get; set; }

  [VerschluesselungZeichenkettenlaenge ( 512 )]
  public VerschluesselungTextKonvertierer alterwert { get; set; }

  [VerschluesselungZeichenkettenlaenge ( 90 )]
  public VerschluesselungTextKonvertierer anwender { get; set; }

  /// <summary>
  /// TypeName date keeps only the calendar day, so a time of day set on auf_dat is lost when
  /// stored; aenddate has no such mapping.
  /// </summary>
  [Column ( TypeName = "date" )]
  public DateTime? auf_dat { get; set; }

  [StringLength ( 15 )]
  public string datei { get; set; }

  [StringLength ( 10 )]
  public string feldname { get; set; }

  public int? pat_nr { get; set; }

  [StringLength ( 20 )]
  public string version { get; set; }

  /// <summary>
  /// Unlike alterwert and anwender, wertlang carries no length attribute, so these annotations set
  /// no maximum for it.
  /// </summary>
  public VerschluesselungTextKonvertierer wertlang { get; set; }

  public override int primaerschluessel => throw new NotImplementedException ();
  }
