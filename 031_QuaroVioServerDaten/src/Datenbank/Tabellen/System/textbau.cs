/*
 * Maps dpv_system.textbau rows to an entity keyed by tb_id. It holds two
 * VerschluesselungTextKonvertierer properties, bezeich and inhalt, and a plain kontext string of
 * up to 10 characters.
 */
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table ( "dpv_system.textbau" )]
public class textbau : DatenbankSystemBasis
  {
  [Key]
  public int tb_id { get; set; }

  [VerschluesselungZeichenkettenlaenge ( 100 )]
  public VerschluesselungTextKonvertierer bezeich { get; set; }

  /// <summary>
  /// inhalt carries no size attribute, while bezeich is sized 100.
  /// </summary>
  public VerschluesselungTextKonvertierer inhalt { get; set; }

  [StringLength ( 10 )]
  public string kontext { get; set; }

  public override int primaerschluessel => this.tb_id;
  }
