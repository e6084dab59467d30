/*
 * Maps dpv_system.login rows to an Entity Framework entity keyed by id. benutzer, pwhash and
 * uschrift use VerschluesselungTextKonvertierer, sized 90, 400 and 130 by
 * VerschluesselungZeichenkettenlaenge. anzfalsch, errkompl and the three bool? properties are
 * plain nullable columns.
 */
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table ( "dpv_system.login" )]
public class login : DatenbankSystemBasis
  {
  [Key]
  public int id { get; set; }

  public int? anzfalsch { get; set; }

  [VerschluesselungZeichenkettenlaenge ( 90 )]
  public VerschluesselungTextKonvertierer benutzer { get; set; }

  public bool? eingeschra { get; set; }

  /// <summary>
  /// The date type keeps only the day of errkompl; its time part is dropped when stored.
  /// </summary>
  [Column ( TypeName = "date" )]
  public DateTime? errkompl { get; set; }

  public bool? gesperrt { get; set; }

  public bool? nutzerrech { get; set; }

  [VerschluesselungZeichenkettenlaenge ( 400 )]
  public VerschluesselungTextKonvertierer pwhash { get; set; }

  [VerschluesselungZeichenkettenlaenge ( 130 )]
  public VerschluesselungTextKonvertierer uschrift { get; set; }

  public override int primaerschluessel => this.id;
  }
