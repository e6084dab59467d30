/*
 * Maps dpv_system.zus_profile rows to an entity keyed by id_profil. Each row holds a bezeich of up
 * to 120 characters and the collection of zus_felder rows that share its id_profil.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table ( "dpv_system.zus_profile" )]
public class zus_profile : DatenbankSystemBasis
  {
  /// <summary>
  /// New profiles start with an empty HashSet, so zus_felder can be added to without a null check.
  /// </summary>
  public zus_profile ()
    {
    this.zus_felder = new HashSet<zus_felder> ();
    }

  [StringLength ( 120 )]
  public string bezeich { get; set; }

  [Key]
  public int id_profil { get; set; }

  public virtual ICollection<zus_felder> zus_felder { get; set; }

  public override int primaerschluessel => this.id_profil;
  }
