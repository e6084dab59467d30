using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten {
  /// <summary>
  /// Infos zu Hirndurchblutung Die Klasse repräsentiert die Tabelle gehirn
  /// </summary>
  [DataContract ()]
  public class gehirnDTO : DTOTabelleBasis {
    /// <summary>
    /// Auftragsdatum
    /// </summary>
    [DataMember ()]
    public DateTime auf_dat { get; set; }

    /// <summary>
    /// 1 / 0 = nein 1 = Schlaganfall 2 = Minor-Stroke 3 = gemischt Schlaganfall/ Minor-Stroke
    /// </summary>
    [DataMember ()]
    public string insul_fuzz { get; set; }

    /// <summary>
    /// Patient-Nr.
    /// </summary>
    [DataMember ()]
    public int pat_nr { get; set; }

    /// <summary>
    /// 1 / 0 = nein   1 = einseitiges TIA/RIND (Vorliegend) 2 = einseit. TIA/RIND (länger als 24h zurückliegend) 3 = beidseitige TIA/RIND
    /// </summary>
    [DataMember ()]
    public string prind_fuzz { get; set; }

    /// <summary>
    /// Unterschrift des DPV-Mitarbeiters
    /// </summary>
    [DataMember ()]
    public string signatur { get; set; }

    /// <summary>
    /// links: gemessene systolische Werte A. carotis comm. in cm/s
    /// </summary>
    [DataMember ()]
    public int? sono_accli { get; set; }

    /// <summary>
    /// gemessene systolische Werte rechts A. carotis comm. in cm/s
    /// </summary>
    [DataMember ()]
    public int? sono_accre { get; set; }

    /// <summary>
    /// links: gemessene systolische Werte A. carotis extern. in cm/s
    /// </summary>
    [DataMember ()]
    public int? sono_aceli { get; set; }

    /// <summary>
    /// rechts: gemessene systolische Werte A. carotis extern. in cm/s
    /// </summary>
    [DataMember ()]
    public int? sono_acere { get; set; }

    /// <summary>
    /// links: gemessene systolische Werte A. carotis intern in cm/s
    /// </summary>
    [DataMember ()]
    public int? sono_acili { get; set; }

    /// <summary>
    /// rechts: gemessene systolische Werte A. carotis intern in cm/s
    /// </summary>
    [DataMember ()]
    public int? sono_acire { get; set; }

    /// <summary>
    /// links: gemessene systolische Werte A. vertebralis in cm/s
    /// </summary>
    [DataMember ()]
    public int? sono_avli { get; set; }

    /// <summary>
    /// rechts: gemessene systolische Werte A. vertebralis in cm/s
    /// </summary>
    [DataMember ()]
    public int? sono_avre { get; set; }

    /// <summary>
    /// Gemessene Werte der Intima-Media-Dicke in mm
    /// </summary>
    [DataMember ()]
    public double? sono_intim { get; set; }

    /// <summary>
    /// Zeitpunkt der Sonographie ( zur Berechnung der Alters)
    /// </summary>
    [DataMember ()]
    public DateTime? sono_zeitp { get; set; }

    /// <summary>
    /// Sonographie-Befund
    /// </summary>
    [DataMember ()]
    public string sonograph { get; set; }

    /// <summary>
    /// 1 / 0 = nein 1 = TIA 2 = RIND
    /// </summary>
    [DataMember ()]
    public string tia_fuzz { get; set; }

    /// <summary>
    /// gesetzt: Insult/Stroke/Apoplexie/zerebraler Insult/neurologisches Defizit Datum, nur gesetzt wenn das Datenbankelement das erste Mal gesetzt wird
    /// </summary>
    [DataMember ()]
    public DateTime? zent_insdt { get; set; }

    /// <summary>
    /// zentrale Erhebung: CVI 1 = Schlaganfall (Stroke) 2 = Minor Stroke 3 = gemischt Schlaganfall/ Minor-Stroke 0 = nein
    /// </summary>
    [DataMember ()]
    public string zent_insul { get; set; }

    /// <summary>
    /// gesetzt: PND/ PRIND Datum, nur gesetzt wenn das Datenbankelement das erste Mal gesetzt wird
    /// </summary>
    [DataMember ()]
    public DateTime? zent_pridt { get; set; }

    /// <summary>
    /// zentrale Erhebung: PND/PRIND 1 = einseitiges TIA/RIND 2 = länger als 24h 3 = beidseitiges TIA/RIND 0 = nein
    /// </summary>
    [DataMember ()]
    public string zent_prind { get; set; }

    /// <summary>
    /// zentrale Erhebung: TIA 1 = TIA 2 = RIND 0 = nein
    /// </summary>
    [DataMember ()]
    public string zent_tia { get; set; }

    /// <summary>
    /// gesetzt: TIA/RIND Datum, nur gesetzt wenn das Datenbankelement das erste Mal gesetzt wird
    /// </summary>
    [DataMember ()]
    public DateTime? zent_tiadt { get; set; }
  }
}
