using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten {
  /// <summary>
  /// Infos zu Fußdokumentation Die Klasse repräsentiert die Tabelle fussdoku
  /// </summary>
  [DataContract ()]
  public class fussdokuDTO : DTOTabelleBasis {
    /// <summary>
    /// Textinfo zur Antibiose
    /// </summary>
    [DataMember ()]
    public string anti_text { get; set; }

    /// <summary>
    /// Antibiose durchgeführt 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? antibio { get; set; }

    /// <summary>
    /// Wert Aorta links
    /// </summary>
    [DataMember ()]
    public int? asr_li { get; set; }

    /// <summary>
    /// Wert Aorta rechts
    /// </summary>
    [DataMember ()]
    public int? asr_re { get; set; }

    /// <summary>
    /// Auftragsdatum
    /// </summary>
    [DataMember ()]
    public DateTime auf_dat { get; set; }

    /// <summary>
    /// Bypass links in cm
    /// </summary>
    [DataMember ()]
    public string bypass_li { get; set; }

    /// <summary>
    /// Bypass rechts in cm
    /// </summary>
    [DataMember ()]
    public string bypass_re { get; set; }

    /// <summary>
    /// Codierung Art des Gefässverschlusses 1 = frisch 2 = älter
    /// </summary>
    [DataMember ()]
    public int? cvi_art { get; set; }

    /// <summary>
    /// links: Gefässverschluß (Besserung nach III) 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? cvi_li { get; set; }

    /// <summary>
    /// rechts: Gefässverschluß (Besserung nach III) 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? cvi_re { get; set; }

    /// <summary>
    /// links: Datensatz D 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? d_li { get; set; }

    /// <summary>
    /// rechts: Datensatz D 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? d_re { get; set; }

    /// <summary>
    /// links: Datensatz D sonstiges
    /// </summary>
    [DataMember ()]
    public string d_sonst_li { get; set; }

    /// <summary>
    /// rechts: Datensatz D sonstiges
    /// </summary>
    [DataMember ()]
    public string d_sonst_re { get; set; }

    /// <summary>
    /// links: Datensatz D1 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? d1_li { get; set; }

    /// <summary>
    /// rechts: Datensatz D1 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? d1_re { get; set; }

    /// <summary>
    /// Art der Fußdeformität/Hautveränderung (z.B. Hallux valgus, Krallenzehen...) 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? deform { get; set; }

    /// <summary>
    /// bestätigte Diagnosen vor Operation
    /// </summary>
    [DataMember ()]
    public string diagnosen { get; set; }

    /// <summary>
    /// Ulkus am medialen Fußballen links 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? dlcm_li { get; set; }

    /// <summary>
    /// Ulkus am medialen Fußballen rechts 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? dlcm_re { get; set; }

    /// <summary>
    /// links: Datensatz DOAP 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? doap_li { get; set; }

    /// <summary>
    /// rechts: Datensatz DOAP 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? doap_re { get; set; }

    /// <summary>
    /// links: Datensatz DOPL 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? dopl_li { get; set; }

    /// <summary>
    /// rechts: Datensatz DOPL 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? dopl_re { get; set; }

    /// <summary>
    /// Datensatz DOPL sonstiges
    /// </summary>
    [DataMember ()]
    public string dopl_sonst { get; set; }

    /// <summary>
    /// links: Datensatz DORSA 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? dorsa_li { get; set; }

    /// <summary>
    /// rechts: Datensatz DORSA 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? dorsa_re { get; set; }

    /// <summary>
    /// Datum des Farbduplex-Doppler
    /// </summary>
    [DataMember ()]
    public DateTime? duplex_dat { get; set; }

    /// <summary>
    /// links: Farbduplex-Doppler 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? duplex_li { get; set; }

    /// <summary>
    /// rechts: Farbduplex-Doppler 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? duplex_re { get; set; }

    /// <summary>
    /// links: PVD = LE 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? e_li { get; set; }

    /// <summary>
    /// rechts: PVD = LE 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? e_re { get; set; }

    /// <summary>
    /// links: femoro-popl. Bypass 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? femo_li { get; set; }

    /// <summary>
    /// rechts: femoro-popl. Bypass 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? femo_re { get; set; }

    /// <summary>
    /// links: operierbar 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? foto_li { get; set; }

    /// <summary>
    /// rechts: operierbar 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? foto_re { get; set; }

    /// <summary>
    /// Photographie links
    /// </summary>
    [DataMember ()]
    public int? fotoidli { get; set; }

    /// <summary>
    /// Photographie rechts
    /// </summary>
    [DataMember ()]
    public int? fotoidre { get; set; }

    /// <summary>
    /// zur Operation vorgesehen
    /// </summary>
    [DataMember ()]
    public int? fuss_op { get; set; }

    /// <summary>
    /// gesetzt: Bezug Before 05.02.2008 freies DatumFußdokumentation
    /// </summary>
    [DataMember ()]
    public DateTime? fussbef { get; set; }

    /// <summary>
    /// Halluxfrakturen links: 1 = 1.OMF 2 = 2.OMF 3 = >2.OMF 0 = nein
    /// </summary>
    [DataMember ()]
    public int? hallux_li { get; set; }

    /// <summary>
    /// Halluxfrakturen rechts: 1 = 1.OMF 2 = 2.OMF 3 = >2.OMF 0 = nein
    /// </summary>
    [DataMember ()]
    public int? hallux_re { get; set; }

    /// <summary>
    /// Haus- bzw. Facharzt
    /// </summary>
    [DataMember ()]
    public string hausarzt { get; set; }

    /// <summary>
    /// links: Gangplantarsegment 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? i_li { get; set; }

    /// <summary>
    /// rechts: Gangplantarsegment 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? i_re { get; set; }

    /// <summary>
    /// Art der Ischämie (Hautfarbe und - temperatur) links 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? ischae_li { get; set; }

    /// <summary>
    /// Art der Ischämie (Hautfarbe und - temperatur) rechts 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? ischae_re { get; set; }

    /// <summary>
    /// Durchblutungsbeurteilung 0= normal 1 = mit Dyskolorationen an den Zehen 2 = Parästhesien 3 = Parästhesien mit Halluximproned circulation
    /// </summary>
    [DataMember ()]
    public int? ischaemie { get; set; }

    /// <summary>
    /// Klinische Läsion 1 = Hyperkeratose 2 = Ulkus (schmerzhaft, gering, ausgestanzt, tief (Knochen?)). 3 = Fraktur 0 = nein
    /// </summary>
    [DataMember ()]
    public int? k_laesi { get; set; }

    /// <summary>
    /// links: Läsion ausgelöst durch
    /// </summary>
    [DataMember ()]
    public string laesi_ausl { get; set; }

    /// <summary>
    /// Textbeschreibung der Läsion rechts: Läsion ausgelöst durch
    /// </summary>
    [DataMember ()]
    public string laesi_text { get; set; }

    /// <summary>
    /// Dauer in Monaten seit Bildung der Läsion
    /// </summary>
    [DataMember ()]
    public int? laesialter { get; set; }

    /// <summary>
    /// Messwerte Läsion nach Operation
    /// </summary>
    [DataMember ()]
    public int? laesion { get; set; }

    /// <summary>
    /// links: Ulkus lateral plantar 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? levin_li { get; set; }

    /// <summary>
    /// rechts: Ulkus lateral plantar 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? levin_re { get; set; }

    /// <summary>
    /// links: Messwert MFK 1
    /// </summary>
    [DataMember ()]
    public int? mfk1_li { get; set; }

    /// <summary>
    /// rechts: Messwert MFK 1
    /// </summary>
    [DataMember ()]
    public int? mfk1_re { get; set; }

    /// <summary>
    /// links: Messwert MFK 5
    /// </summary>
    [DataMember ()]
    public int? mfk5_li { get; set; }

    /// <summary>
    /// rechts: Messwert MFK 5
    /// </summary>
    [DataMember ()]
    public int? mfk5_re { get; set; }

    /// <summary>
    /// MRSA-Keim 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? mrsa { get; set; }

    /// <summary>
    /// sonstige neurologische Risikofaktoren
    /// </summary>
    [DataMember ()]
    public string neur_sonst { get; set; }

    /// <summary>
    /// Textbeschreibung zur Operation
    /// </summary>
    [DataMember ()]
    public string op_text { get; set; }

    /// <summary>
    /// links: Ulkus plantar 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? p_li { get; set; }

    /// <summary>
    /// rechts: Ulkus plantar 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? p_re { get; set; }

    /// <summary>
    /// Patient-Nr.
    /// </summary>
    [DataMember ()]
    public int pat_nr { get; set; }

    /// <summary>
    /// Kreuzbandproblem / pAVK 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? pavk { get; set; }

    /// <summary>
    /// links: Schmerzen in kg
    /// </summary>
    [DataMember ()]
    public string pfad_li { get; set; }

    /// <summary>
    /// rechts: Schmerzen in kg
    /// </summary>
    [DataMember ()]
    public string pfad_re { get; set; }

    /// <summary>
    /// Patellar-Sehnen-Reflex +/- 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? pnp { get; set; }

    /// <summary>
    /// links: Ulkus in der Kniekehle 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? popli_li { get; set; }

    /// <summary>
    /// rechts: Ulkus in der Kniekehle 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? popli_re { get; set; }

    /// <summary>
    /// links: Schmerzen im Ruhezustand 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? psr_li { get; set; }

    /// <summary>
    /// rechts: Schmerzen im Ruhezustand 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? psr_re { get; set; }

    /// <summary>
    /// gemessene Pulswerte links
    /// </summary>
    [DataMember ()]
    public int? pta_li { get; set; }

    /// <summary>
    /// gemessene Pulswerte rechts
    /// </summary>
    [DataMember ()]
    public int? pta_re { get; set; }

    /// <summary>
    /// links: Pulsbefund dorsal myd medial posterior mda lateral posterior
    /// </summary>
    [DataMember ()]
    public string pts_li { get; set; }

    /// <summary>
    /// rechts: Pulsbefund dorsal myd medial posterior mda lateral posterior
    /// </summary>
    [DataMember ()]
    public string pts_re { get; set; }

    /// <summary>
    /// Textbeschreibung zum Puls
    /// </summary>
    [DataMember ()]
    public string puls_sonst { get; set; }

    /// <summary>
    /// Rezirkulationszeit in Minuten
    /// </summary>
    [DataMember ()]
    public int? rezi_zeit { get; set; }

    /// <summary>
    /// Rezidivulkus 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? rezidiv { get; set; }

    /// <summary>
    /// links: Schmerzen in Ruhe 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? ruhe_li { get; set; }

    /// <summary>
    /// rechts: Schmerzen in Ruhe 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? ruhe_re { get; set; }

    /// <summary>
    /// links: Datensatz S 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? s_li { get; set; }

    /// <summary>
    /// rechts: Datensatz S 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? s_re { get; set; }

    /// <summary>
    /// links: SandersHauts 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? sanders_li { get; set; }

    /// <summary>
    /// rechts: SandersHauts 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? sanders_re { get; set; }

    /// <summary>
    /// links: Schmerzen beim Laufen
    /// </summary>
    [DataMember ()]
    public string sbrach_li { get; set; }

    /// <summary>
    /// rechts: Schmerzen beim Laufen
    /// </summary>
    [DataMember ()]
    public string sbrach_re { get; set; }

    /// <summary>
    /// Schuhwerk (0=normale Schuhe, neu, am Patienten)
    /// </summary>
    [DataMember ()]
    public int? schuh_neu { get; set; }

    /// <summary>
    /// Sonstige "Risiko-Schuhe" (je mehr Häufung von Faktoren, Risiko steigt) 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? schuhe { get; set; }

    /// <summary>
    /// links: Schmerz dorsal seitlich 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string sdorsa_li { get; set; }

    /// <summary>
    /// rechts: Schmerz dorsal seitlich 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string sdorsa_re { get; set; }

    /// <summary>
    /// links: Schmerz am Fibularand 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string sfibu_li { get; set; }

    /// <summary>
    /// rechts: Schmerz am Fibularand 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string sfibu_re { get; set; }

    /// <summary>
    /// Unterschrift des DPV-Mitarbeiters
    /// </summary>
    [DataMember ()]
    public string signatur { get; set; }

    /// <summary>
    /// links: Schmerzen in der Kniekehle
    /// </summary>
    [DataMember ()]
    public string spopli_li { get; set; }

    /// <summary>
    /// rechts: Schmerzen in der Kniekehle
    /// </summary>
    [DataMember ()]
    public string spopli_re { get; set; }

    /// <summary>
    /// links: Schmerz im Bereich der Tibialis-Ansatzsehne 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string stibi_li { get; set; }

    /// <summary>
    /// rechts: Schmerz im Bereich der Tibialis-Ansatzsehne 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public string stibi_re { get; set; }

    /// <summary>
    /// links: gemessene tibiale, postoperative AD in mmHg
    /// </summary>
    [DataMember ()]
    public int? tibi_li { get; set; }

    /// <summary>
    /// rechts: gemessene tibiale, postoperative AD in mmHg
    /// </summary>
    [DataMember ()]
    public int? tibi_re { get; set; }

    /// <summary>
    /// Hausarzt bzw. Orthopäde
    /// </summary>
    [DataMember ()]
    public string ueberwarzt { get; set; }

    /// <summary>
    /// links: Ver- bzw. Entsorgungsintervall in Tagen
    /// </summary>
    [DataMember ()]
    public int? vbrach_li { get; set; }

    /// <summary>
    /// rechts: Ver- bzw. Entsorgungsintervall in Tagen
    /// </summary>
    [DataMember ()]
    public int? vbrach_re { get; set; }

    /// <summary>
    /// links: dorsale Neuropathie 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? vdorsa_li { get; set; }

    /// <summary>
    /// rechts: dorsale Neuropathie 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? vdorsa_re { get; set; }

    /// <summary>
    /// Textbeschreibung der Versorgung
    /// </summary>
    [DataMember ()]
    public string vers_text { get; set; }

    /// <summary>
    /// durchgeführte Versorgung (Maßnahmen) 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? versorgung { get; set; }

    /// <summary>
    /// links: Schmerzen am Fibularand 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? vfibu_li { get; set; }

    /// <summary>
    /// rechts: Schmerzen am Fibularand 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? vfibu_re { get; set; }

    /// <summary>
    /// links: Vibrationsempfinden D 1 Messwert
    /// </summary>
    [DataMember ()]
    public string vib_d1_li { get; set; }

    /// <summary>
    /// rechts: Vibrationsempfinden D 1 Messwert
    /// </summary>
    [DataMember ()]
    public string vib_d1_re { get; set; }

    /// <summary>
    /// links: Vibrationsempfinden Malleolus medialis Messwert
    /// </summary>
    [DataMember ()]
    public string vib_ma_li { get; set; }

    /// <summary>
    /// rechts: Vibrationsempfinden Malleolus medialis Messwert
    /// </summary>
    [DataMember ()]
    public string vib_ma_re { get; set; }

    /// <summary>
    /// links: Vibrationsempfinden Tibiaspitze Messwert
    /// </summary>
    [DataMember ()]
    public string vib_tib_li { get; set; }

    /// <summary>
    /// rechts: Vibrationsempfinden Tibiaspitze Messwert
    /// </summary>
    [DataMember ()]
    public string vib_tib_re { get; set; }

    /// <summary>
    /// links: Ulkus in der Kniekehle unter Antibiose 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? vpopli_li { get; set; }

    /// <summary>
    /// rechts: Ulkus in der Kniekehle unter Antibiose 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? vpopli_re { get; set; }

    /// <summary>
    /// links: Infektion des Tibi-Ulkus unter Antibiose 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? vtibi_li { get; set; }

    /// <summary>
    /// rechts: Infektion des Tibi-Ulkus unter Antibiose 1 / 0 = nein
    /// </summary>
    [DataMember ()]
    public int? vtibi_re { get; set; }

    /// <summary>
    /// links: Wagner-Grad 1 = Ulkus oberflächlich 2 = tiefe Infektion 3 = Mittelfuß- bzw. Fußwurzelostitis 0 = nein
    /// </summary>
    [DataMember ()]
    public int? wagner_li { get; set; }

    /// <summary>
    /// rechts: Wagner-Grad 1 = Ulkus oberflächlich 2 = tiefe Infektion 3 = Mittelfuß- bzw. Fußwurzelostitis 0 = nein
    /// </summary>
    [DataMember ()]
    public int? wagner_re { get; set; }

    /// <summary>
    /// links: Wh.- Junetkovit - Stadium (relative Schmerzlokalisation) 1 / 2 / 3 = 1.-3.Stadium 0 = nein
    /// </summary>
    [DataMember ()]
    public int? wh_stad_li { get; set; }

    /// <summary>
    /// rechts: Wh.- Junetkovit - Stadium (relative Schmerzlokalisation) 1 / 2 / 3 = 1.-3.Stadium 0 = nein
    /// </summary>
    [DataMember ()]
    public int? wh_stad_re { get; set; }

    /// <summary>
    /// links: Nekrose eine Zehe = 1 mehrere Zehen = 2 0= nein
    /// </summary>
    [DataMember ()]
    public int? zehen_li { get; set; }

    /// <summary>
    /// rechts: Nekrose eine Zehe = 1 mehrere Zehen = 2 0= nein
    /// </summary>
    [DataMember ()]
    public int? zehen_re { get; set; }
  }
}
