using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten {
  /// <summary>
  /// Herz-Daten, dezentrale Erhebung Die Klasse repräsentiert die Tabelle herz
  /// </summary>
  [DataContract ()]
  public class herzDTO : DTOTabelleBasis {
    /// <summary>
    /// stabil: AP stabile 0 = nein  instabil: AP instabile 0 = nein
    /// </summary>
    [DataMember ()]
    public string angina { get; set; }

    /// <summary>
    /// Auftragsdatum
    /// </summary>
    [DataMember ()]
    public DateTime auf_dat { get; set; }

    /// <summary>
    /// Echokardiographie: Aneurysma/sackförmige Auswölbung 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string echo_aneu { get; set; }

    /// <summary>
    /// Echokardiographie: Hypertensive Herzkrankheit 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string echo_hyp { get; set; }

    /// <summary>
    /// Echokardiographie: Systolische Störungen 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string echo_syst { get; set; }

    /// <summary>
    /// Echokardiographie: Wandbewegungsstörung 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string echo_wand { get; set; }

    /// <summary>
    /// Ergometrie: techn. Beschlüssig. 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string ergo_ischa { get; set; }

    /// <summary>
    /// Ergometrie: max. Belastung in Watt
    /// </summary>
    [DataMember ()]
    public int? ergo_maxbe { get; set; }

    /// <summary>
    /// Ergometrie: Puls
    /// </summary>
    [DataMember ()]
    public int? ergo_puls { get; set; }

    /// <summary>
    /// Ergometrie: RR-diastolisch
    /// </summary>
    [DataMember ()]
    public int? ergo_rrdia { get; set; }

    /// <summary>
    /// Ergometrie: RR-systolisch
    /// </summary>
    [DataMember ()]
    public int? ergo_rrsys { get; set; }

    /// <summary>
    /// Ergometrie: Ergo-Belastungs-Dauer in Sekunden
    /// </summary>
    [DataMember ()]
    public int? ergo_zeit { get; set; }

    /// <summary>
    /// Diabetes mellitus in der Familie 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string fam_diab { get; set; }

    /// <summary>
    /// Hypertonus in der Familie 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string fam_hyper { get; set; }

    /// <summary>
    /// Koronare Herzkrankheit in der Familie 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string fam_koron { get; set; }

    /// <summary>
    /// Schlaganfall in der Familie 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string fam_schlag { get; set; }

    /// <summary>
    /// Angiografie vom: Grad der KHK 0 = ohne Stenose 1 = 1-Gefäßerkrankung 2 = 2-Gefäßerkrankung 3 = 3-Gefäßerkrankung 4 = Hauptstammstenose 5 = Status nach HTX
    /// </summary>
    [DataMember ()]
    public string grad_khk { get; set; }

    /// <summary>
    /// Herzkatheter-Untersuchung / Myokard-Szintigraphie / Herz-CT/ Echokardiographie / Ergometrie vom
    /// </summary>
    [DataMember ()]
    public DateTime? herz_datum { get; set; }

    /// <summary>
    /// zentrale Erhebung: Herzerkrankungen 1 = Herzinsuffizienz 2 = Aneurysma 3 = Herzklappenerkrankung 0 = nein
    /// </summary>
    [DataMember ()]
    public string herzfuz { get; set; }

    /// <summary>
    /// Herzinfarkt-Datum
    /// </summary>
    [DataMember ()]
    public string herzinfark { get; set; }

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
    /// Angiografie/Katheterdaten/ Szintigraphie: ther KHK 1 = medikamentös 2 = interventionell (PCI) 3 = operativ (CABG) 0 = nein
    /// </summary>
    [DataMember ()]
    public string ther_khk { get; set; }

    /// <summary>
    /// zentrale Erhebung: Implantation eines Stents 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? ther_stent { get; set; }
  }
}
