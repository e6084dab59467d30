using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten {
  /// <summary>
  /// Infos zu Hyperthyreose Die Klasse repräsentiert die Tabelle hyperthy
  /// </summary>
  [DataContract ()]
  public class hyperthyDTO : DTOTabelleBasis {
    /// <summary>
    /// Auftragsdatum
    /// </summary>
    [DataMember ()]
    public DateTime auf_dat { get; set; }

    /// <summary>
    /// bei Hyperthyreose-Erstdiagnose bestehende Dauer der Grunderkrankung HT in Monate
    /// </summary>
    [DataMember ()]
    public int? erstdiagno { get; set; }

    /// <summary>
    /// Hyperthyreose-Erstdiagnose, soweit bekannt
    /// </summary>
    [DataMember ()]
    public DateTime? hyper_dat { get; set; }

    /// <summary>
    /// initial: Diagnose 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string hyperfuz { get; set; }

    /// <summary>
    /// Patient-Nr.
    /// </summary>
    [DataMember ()]
    public int pat_nr { get; set; }

    /// <summary>
    /// Unterschrift des DPV-Mitarbeiters
    /// </summary>
    [DataMember ()]
    public string signatur { get; set; }

    /// <summary>
    /// initial: Symptom Durst 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string symp_durch { get; set; }

    /// <summary>
    /// initial: Exophthalmus 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string symp_exoph { get; set; }

    /// <summary>
    /// initial: Symptom Gewichtsverlust 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string symp_gewic { get; set; }

    /// <summary>
    /// initial: Symptom Herzklagen 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string symp_herz { get; set; }

    /// <summary>
    /// initial: Symptom Hochwuchs/vermehrtes Längenwachstum 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string symp_hochw { get; set; }

    /// <summary>
    /// initial: klinische HT bei hypoplasti-scher SD 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string symp_klin { get; set; }

    /// <summary>
    /// initial: Symptom vermehrtes Schlafbedürfnis 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string symp_schla { get; set; }

    /// <summary>
    /// initial: Symptom Schwitzen 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string symp_schwi { get; set; }

    /// <summary>
    /// initial: Symptom Struma 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string symp_strum { get; set; }
  }
}
