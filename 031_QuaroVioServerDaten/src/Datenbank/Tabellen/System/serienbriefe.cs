/*
 * Maps dpv_system.serienbriefe rows to an entity keyed by sb_id. It has two
 * VerschluesselungTextKonvertierer properties, bezeich and inhalt.
 */
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table ( "dpv_system.serienbriefe" )]
public class serienbriefe : DatenbankSystemBasis
  {
  [Key]
  public int sb_id { get; set; }

  [VerschluesselungZeichenkettenlaenge ( 100 )]
  public VerschluesselungTextKonvertierer bezeich { get; set; }

  /// <summary>
  /// inhalt has no VerschluesselungZeichenkettenlaenge attribute, unlike bezeich, which is sized
  /// 100.
  /// </summary>
  public VerschluesselungTextKonvertierer inhalt { get; set; }

  public override int primaerschluessel => this.sb_id;
  }
