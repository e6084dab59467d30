using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
  /// <summary>
  /// Row DTO for a pregnancy record. pat_nr and auf_dat are non-nullable, so an unset instance
  /// carries patient 0 and DateTime.MinValue; every finding is nullable. Outcome fields mix int
  /// codes and free strings, so each must be read by its own type. The numbered fehlbild and
  /// kfehlbild fields and the three ultrasch fields are separate columns, not a list, so adding a
  /// fourth means a new member.
  /// </summary>
  [DataContract]
  public class aktschwDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? aborte { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string atemnot { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ date (4 Byte).
    /// </summary>
    [DataMember]
    public DateTime auf_dat { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string einleit { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string entbindung { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? fehlbild1 { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? fehlbild2 { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? fehlbild3 { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string fetale_ret { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? g_woche { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? geb_art { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? geburtsgew { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string hydramnion { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? kfehlbild1 { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? kfehlbild2 { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? kfehlbild3 { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string makrosomie { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string medikament { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? misbild { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string neonat_cal { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string neonat_hyp { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? normal { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string oligohydra { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int pat_nr { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? peri_tod { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string plaz_insuf { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string risiko_amb { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string schw_ende { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? schw_woche { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string signatur { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string stero_ambr { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string stoffweopt { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string tokolyse { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string ultrasch_1 { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string ultrasch_2 { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string ultrasch_3 { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? zeit_tage { get; set; }
  }
}
