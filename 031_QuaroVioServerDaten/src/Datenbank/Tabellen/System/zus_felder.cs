/*
 * Maps dpv_system.zus_felder rows to an entity keyed by id_profil then schluessel, so each row
 * belongs to one zus_profile and is unique within it by schluessel.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table ( "dpv_system.zus_felder" )]
public class zus_felder : DatenbankSystemBasis
  {
  [Key]
  [Column ( Order = 0 )]
  public int id_profil { get; set; }

  public int? position { get; set; }

  [Key]
  [Column ( Order = 1 )]
  public int schluessel { get; set; }

  public bool? trenner { get; set; }

  public virtual zus_profile zus_profile { get; set; }

  /// <summary>
  /// Returns id_profil only, so every row of one profile yields the same value.
  /// </summary>
  public override int primaerschluessel => this.id_profil;
  }
