/*
 * Maps dpv_patientendaten.betr_arzt rows to an Entity Framework entity keyed by ba_id. Each row
 * holds a ba_name of type VerschluesselungTextKonvertierer, sized 512 by its attribute, and the
 * collection of diabetik entities that refer to it.
 */
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

[Table ( "dpv_patientendaten.betr_arzt" )]
public class betr_arzt : DatenbankPatientendatenBasis
  {
  /// <summary>
  /// Starting with an empty HashSet lets code add to diabetik on a new instance without first
  /// checking for null.
  /// </summary>
  public betr_arzt ()
    {
    this.diabetik = new HashSet<diabetik> ();
    }

  [Key]
  public int ba_id { get; set; }

  [VerschluesselungZeichenkettenlaenge ( 512 )]
  public VerschluesselungTextKonvertierer ba_name { get; set; }

  [StringLength ( 5 )]
  public string signatur { get; set; }

  public virtual ICollection<diabetik> diabetik { get; set; }

  public override int primaerschluessel => this.ba_id;
  }
