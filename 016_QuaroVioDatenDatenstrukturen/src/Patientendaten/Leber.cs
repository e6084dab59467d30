/*
 * Holds one liver sonography record of a patient for an examination date and derives size ratings
 * and vein indices from the stored readings. Height and three raw line readings feed expected
 * values, percentages and a combined comparison size, all computed afresh on each read; the
 * setters therefore raise change notifications for every derived property that depends on them.
 * Four choice fields are serialised only through their Srl string properties, which map to and
 * from option objects via holeAuswahlSpeicherWert and holeOption. Three min/max pairs are only
 * written when validiereMinimumMaximum accepts them, each feeding a relative index. Static methods
 * hand loading, existence checks, saving and date changes to DatenbehaelterUntersuchungsdaten with
 * LeberListe as the list type.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;

using OxyPlot;

using QuaroVio.Allgemein;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Enumerationen;
using QuaroVio.Allgemein.BasisKlassen.Schnittstellen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Werkzeuge;

using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Lebersono;
using QuaroVio.Daten.BasisDatenzugriff.Schnittstellen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;

using QuaroVio.Proxy.Allgemein.Schnittstellen;
using Auflistungen = QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
  /// <summary>
  /// <para>Name Klasse: Leber</para>
  /// <para>Stereotyp  : entity</para>
  /// </summary>
  [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
  [WoerterbucheintragAttribute("wbSonographieFettleber")]
  [DatenVonPatientAttribute]
  [KlassenListeAttribute(typeof(LeberListe))]
  [VektorAttribute("vktLeber", "vktSonowellen")]
  public class Leber : BasisUntersuchungsdatenPatient
  {
    #region private Felder

    /// <summary>
    /// Height and the three raw line readings; no derived value is cached, so every derived getter
    /// reads these fields directly.
    /// </summary>
    private Double _groesse;
    private Double _sternallinie;
    private Double _medioClavicularlinie;
    private Double _vordereAxillarlinie;
    /// <summary>
    /// Current selections of the four choice fields; only their Srl string counterparts carry
    /// DataMember, so these references are rebuilt from strings when data is set.
    /// </summary>
    private SonoWinkelLeber _unterrandLeber;
    private EchoverteilungLeber _echoverteilung;
    private EchogenitaetLeberSono _echogenitaet;
    private AbgrenzbarkeitLebervenen _abgrenzbarkeitLebervenen;
    /// <summary>
    /// Three min/max pairs; each value is stored only after validiereMinimumMaximum accepts it
    /// together with its partner's current value.
    /// </summary>
    private Double _atemmittellageMaximum;
    private Double _atemmittellageMinimum;
    private Double _inspirationMaximum;
    private Double _inspirationMinimum;
    private Double _exspirationMaximum;
    private Double _exspirationMinimum;

    /// <summary>
    /// Slopes applied to groesse for the expected value of each line; the fourth constant scales
    /// the sum of squares in berechneLVG.
    /// </summary>
    private const Double LEBERGROESSESTLFAKTOR = 0.0408;
    private const Double LEBERGROESSEMCLFAKTOR = 0.0460;
    private const Double LEBERGROESSEVALFAKTOR = 0.0470;
    private const Double LEBERGROESSELVGFAKTOR = 0.2618;

    /// <summary>
    /// Offsets added after the slope: for groesse 170 the sternal expected value is 0.0408 × 170 +
    /// 1.5410 = 8.477.
    /// </summary>
    private const Double LEBERGROESSESTLSUMMAND = 1.5410;
    private const Double LEBERGROESSEMCLSUMMAND = 3.0020;
    private const Double LEBERGROESSEVALSUMMAND = 3.7500;

    #endregion

    #region Eigenschaften

    [DataMember(Name = "gros")]
    [VomBenutzerAenderbarAttribute]
    [AnmerkungenWoerterbucheintragAttribute("wbZentimeterKurz", Auflistungen.AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung)]
    [WoerterbucheintragAttribute("wbKoerpergroesse", "wbLeberBerechnungMittelwerteInfo", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
    public Double groesse
    {
      get 
      {
        return _groesse;
      }
      set 
      {
        // Height feeds every expected value and every percentage, so each dependent property is
        // notified, including lebervergleichsgroesseMW and lebervergleichsgroesseProzent, which
        // derive from the expected values as well.
        _groesse = value;
        HinweisEigenschaftGeaendert("groesse");
        HinweisEigenschaftGeaendert("sternallinieMW");
        HinweisEigenschaftGeaendert("sternallinieProzent");
        HinweisEigenschaftGeaendert("medioClavicularlinieMW");
        HinweisEigenschaftGeaendert("medioClavicularlinieProzent");
        HinweisEigenschaftGeaendert("vordereAxillarlinieMW");
        HinweisEigenschaftGeaendert("vordereAxillarlinieProzent");
        HinweisEigenschaftGeaendert("lebervergleichsgroesseMW");
        HinweisEigenschaftGeaendert("lebervergleichsgroesseProzent");
      }
    }

    [DataMember(Name = "sternal")]
    [VomBenutzerAenderbarAttribute]
    [WoerterbucheintragAttribute("wbSternallinie")]
    public Double sternallinie
    {
      get 
      {
        return _sternallinie;
      }
      set 
      {
        _sternallinie = value;
        HinweisEigenschaftGeaendert("sternallinie");
        // The expected value depends on this reading only through the zero check in
        // berechneMWLebergroesse, so changing it from 0 to any value switches the expected value
        // from 0 to the height-based figure.
        HinweisEigenschaftGeaendert("sternallinieMW");
        HinweisEigenschaftGeaendert("sternallinieProzent");
        // Only the raw readings feed the combined size, which is why the line setters notify it
        // and the groesse setter does not.
        HinweisEigenschaftGeaendert("lebervergleichsgroesse");
        HinweisEigenschaftGeaendert("lebervergleichsgroesseMW");
        HinweisEigenschaftGeaendert("lebervergleichsgroesseProzent");
      }
    }

    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double sternallinieMW
    {
      get
      {
        // With groesse 180 and a non-zero reading this gives 0.0408 × 180 + 1.541 = 8.885; it is 0
        // whenever the reading or groesse is 0.
        return berechneMWLebergroesse(sternallinie, 
                                      Leber.LEBERGROESSESTLFAKTOR, 
                                      Leber.LEBERGROESSESTLSUMMAND);
      }
    }

    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double sternallinieProzent
    {
      get
      {
        // Reading as a share of its expected value: a reading of 10 against 8.885 gives about
        // 112.5; 0 if either is 0.
        return berechneLebergroesseProzent(sternallinie, sternallinieMW);
      }
    }

    [DataMember(Name = "medio_cla")]
    [VomBenutzerAenderbarAttribute]
    [WoerterbucheintragAttribute("wbMedioClavicularlinie")]
    public Double medioClavicularlinie
    {
      get 
      {
        return _medioClavicularlinie;
      }
      set
      {
        _medioClavicularlinie = value;
        HinweisEigenschaftGeaendert("medioClavicularlinie");
        HinweisEigenschaftGeaendert("medioClavicularlinieMW");
        HinweisEigenschaftGeaendert("medioClavicularlinieProzent");
        HinweisEigenschaftGeaendert("lebervergleichsgroesse");
        HinweisEigenschaftGeaendert("lebervergleichsgroesseMW");
        HinweisEigenschaftGeaendert("lebervergleichsgroesseProzent");
      }
    }

    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double medioClavicularlinieMW
    {
      get
      {
        return berechneMWLebergroesse(medioClavicularlinie, 
                                      Leber.LEBERGROESSEMCLFAKTOR, 
                                      Leber.LEBERGROESSEMCLSUMMAND);
      }
    }


    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double medioClavicularlinieProzent
    {
      get
      {
        return berechneLebergroesseProzent(medioClavicularlinie, medioClavicularlinieMW);
      }
    }

    [DataMember(Name = "axilla")]
    [VomBenutzerAenderbarAttribute]
    [WoerterbucheintragAttribute("wbAxillarlinieVordere")]
    public Double vordereAxillarlinie
    {
      get 
      {
        return _vordereAxillarlinie;
      }
      set
      {
        _vordereAxillarlinie = value;
        HinweisEigenschaftGeaendert("vordereAxillarlinie");
        HinweisEigenschaftGeaendert("vordereAxillarlinieMW");
        HinweisEigenschaftGeaendert("vordereAxillarlinieProzent");
        HinweisEigenschaftGeaendert("lebervergleichsgroesse");
        HinweisEigenschaftGeaendert("lebervergleichsgroesseMW");
        HinweisEigenschaftGeaendert("lebervergleichsgroesseProzent");
      }
    }

    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double vordereAxillarlinieMW
    {
      get
      {
        // Same scheme as the sternal line with its own slope and offset: groesse 180 gives 0.0470
        // × 180 + 3.75 = 12.21.
        return berechneMWLebergroesse(vordereAxillarlinie, 
                                      Leber.LEBERGROESSEVALFAKTOR, 
                                      Leber.LEBERGROESSEVALSUMMAND);
      }
    }

    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double vordereAxillarlinieProzent
    {
      get
      {
        return berechneLebergroesseProzent(vordereAxillarlinie, vordereAxillarlinieMW);
      }
    }

    [WertBerechnetAttribute]
    [KopierenNichtErlaubtAttribute]
    [WoerterbucheintragAttribute("wbLebervergleichsgroesse")]
    public Double lebervergleichsgroesse
    {
      get
      {
        // Combines the three raw readings into one figure; stays 0 until every one of them is
        // non-zero.
        return berechneLVG(sternallinie, medioClavicularlinie, vordereAxillarlinie);
      }
    }

    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double lebervergleichsgroesseMW
    {
      get
      {
        // Same formula over the three expected values, so it is 0 whenever any reading or groesse
        // is 0, because the matching expected value is then 0.
        return berechneLVG(sternallinieMW, medioClavicularlinieMW, vordereAxillarlinieMW);
      }
    }

    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double lebervergleichsgroesseProzent
    {
      get
      {
        // Both sums of squares are scaled by the same factor in berechneLVG, so that factor
        // cancels out of this percentage.
        return berechneLebergroesseProzent(lebervergleichsgroesse, lebervergleichsgroesseMW);
      }
    }


    [DataMember(Name = "lwinkel")]
    [WoerterbucheintragAttribute("wbLeberUnterrand")]
    public String unterrandLeberSrl
    {
      get 
      {
        // Turns the current option into its stored string through
        // AuswahlOption.holeAuswahlSpeicherWert; this string is what the DataMember "lwinkel"
        // writes.
        return AuswahlOption.holeAuswahlSpeicherWert(unterrandLeber);  
      }
      set 
      {
        // Resolves the stored string back to an option and assigns it through the unterrandLeber
        // property, so the change notification fires under that name and not under
        // unterrandLeberSrl.
        unterrandLeber = SonoWinkelLeber.holeOption(value);
      }
    }

    /// <summary>
    /// Not serialised itself: only the string form above is a data member, and this value is
    /// rebuilt from it through that setter.
    /// </summary>
    [VomBenutzerAenderbarAttribute]
    [WoerterbucheintragAttribute("wbLeberUnterrand")]
    public SonoWinkelLeber unterrandLeber
    {
      get 
      {
        return _unterrandLeber; 
      }
      set 
      {
        _unterrandLeber = value;
        HinweisEigenschaftGeaendert("unterrandLeber");
      }
    }

    [DataMember(Name = "verteilung")]
    [WoerterbucheintragAttribute("wbEchoverteilung")]
    public String echoverteilungSrl
    {
      get 
      {
        // Same round trip as unterrandLeberSrl, here for the echo distribution choice.
        return AuswahlOption.holeAuswahlSpeicherWert(echoverteilung);  
      }
      set 
      {
        echoverteilung = EchoverteilungLeber.holeOption(value);
      }
    }

    [VomBenutzerAenderbarAttribute]
    [WoerterbucheintragAttribute("wbEchoverteilung")]
    public EchoverteilungLeber echoverteilung
    {
      get 
      {
        return _echoverteilung; 
      }
      set 
      {
        _echoverteilung = value;
        HinweisEigenschaftGeaendert("echoverteilung");
      }
    }

    [DataMember(Name = "genitaet")]
    [WoerterbucheintragAttribute("wbEchogenitaet")]
    public String echogenitaetSrl
    {
      get 
      {
        // Same round trip as unterrandLeberSrl, here for the echogenicity choice.
        return AuswahlOption.holeAuswahlSpeicherWert(echogenitaet);  
      }
      set 
      {
        echogenitaet = EchogenitaetLeberSono.holeOption(value);
      }
    }

    [VomBenutzerAenderbarAttribute]
    [WoerterbucheintragAttribute("wbEchogenitaet")]
    public EchogenitaetLeberSono echogenitaet
    {
      get 
      {
        return _echogenitaet; 
      }
      set 
      {
        _echogenitaet = value;
        HinweisEigenschaftGeaendert("echogenitaet");
      }
    }

    [DataMember(Name = "venen")]
    [WoerterbucheintragAttribute("wbLebervenenAbgrenzbarkeit")]
    public String abgrenzbarkeitLebervenenSrl
    {
      get 
      {
        // Same round trip as unterrandLeberSrl, here for the liver vein choice.
        return AuswahlOption.holeAuswahlSpeicherWert(abgrenzbarkeitLebervenen);  
      }
      set 
      {
        abgrenzbarkeitLebervenen = AbgrenzbarkeitLebervenen.holeOption(value);
      }
    }

    [VomBenutzerAenderbarAttribute]
    [WoerterbucheintragAttribute("wbLebervenenAbgrenzbarkeit")]
    public AbgrenzbarkeitLebervenen abgrenzbarkeitLebervenen
    {
      get 
      {
        return _abgrenzbarkeitLebervenen; 
      }
      set 
      {
        _abgrenzbarkeitLebervenen = value;
        HinweisEigenschaftGeaendert("abgrenzbarkeitLebervenen");
      }
    }

    [DataMember(Name = "atem_max")]
    [VomBenutzerAenderbarAttribute]
    [AnmerkungenWoerterbucheintragAttribute("wbMeterProSekundeKurz", Auflistungen.AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung)]
    [WoerterbucheintragAttribute("wbAtemmittellage", "wbMaximum", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
    public Double atemmittellageMaximum
    {
      get
      {
        return _atemmittellageMaximum;
      }
      set
      {
        // The new maximum is checked against the stored minimum; when validiereMinimumMaximum
        // rejects it, the old value stays and no notification is raised. Because each half is
        // checked against its partner's current value, whether a pair of new values is accepted
        // can depend on which half is set first, including when data members arrive one after
        // another.
        if(validiereMinimumMaximum(_atemmittellageMinimum, value, "wbAtemmittellage"))
        {
          _atemmittellageMaximum = value;
          HinweisEigenschaftGeaendert("atemmittellageMaximum");
          HinweisEigenschaftGeaendert("atemmittellageIndex");        
        }
      }
    }

    [DataMember(Name = "atem_min")]
    [VomBenutzerAenderbarAttribute]
    [AnmerkungenWoerterbucheintragAttribute("wbMeterProSekundeKurz", Auflistungen.AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung)]
    [WoerterbucheintragAttribute("wbAtemmittellage", "wbMinimum", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
    public Double atemmittellageMinimum
    {
      get
      {
        return _atemmittellageMinimum;
      }
      set
      {
        // Mirror of the maximum setter: the candidate minimum is checked against the stored
        // maximum before it is kept.
        if(validiereMinimumMaximum(value, _atemmittellageMaximum, "wbAtemmittellage"))
        {
          _atemmittellageMinimum = value;
          HinweisEigenschaftGeaendert("atemmittellageMinimum");
          HinweisEigenschaftGeaendert("atemmittellageIndex");
        }
      }
    }

    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double atemmittellageIndex
    {
      get
      {
        // Relative drop from maximum to minimum: maximum 0.5 and minimum 0.2 give 100 × 0.3 / 0.5
        // = 60; 0 if either end is 0.
        return berechneVenenelastizitaetsindex(atemmittellageMinimum, atemmittellageMaximum);
      }
    }

    [DataMember(Name = "insp_max")]
    [VomBenutzerAenderbarAttribute]
    [AnmerkungenWoerterbucheintragAttribute("wbMeterProSekundeKurz", Auflistungen.AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung)]
    [WoerterbucheintragAttribute("wbInspiration", "wbMaximum", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
    public Double inspirationMaximum
    {
      get
      {
        return _inspirationMaximum;
      }
      set
      {
        // Reads the partner through its property here; it returns the same backing field the other
        // pairs read directly.
        if(validiereMinimumMaximum(inspirationMinimum, value, "wbInspiration"))
        {
          _inspirationMaximum = value;
          HinweisEigenschaftGeaendert("inspirationMaximum");
          HinweisEigenschaftGeaendert("inspirationIndex");
        }
      }
    }

    [DataMember(Name = "insp_min")]
    [VomBenutzerAenderbarAttribute]
    [AnmerkungenWoerterbucheintragAttribute("wbMeterProSekundeKurz", Auflistungen.AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung)]
    [WoerterbucheintragAttribute("wbInspiration", "wbMinimum", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
    public Double inspirationMinimum
    {
      get
      {
        return _inspirationMinimum;
      }
      set
      {
        if(validiereMinimumMaximum(value, inspirationMaximum, "wbInspiration"))
        {
          _inspirationMinimum = value;
          HinweisEigenschaftGeaendert("inspirationMinimum");
          HinweisEigenschaftGeaendert("inspirationIndex");
        }
      }
    }

    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double inspirationIndex
    {
      get
      {
        return berechneVenenelastizitaetsindex(inspirationMinimum, inspirationMaximum);
      }
    }

    [DataMember(Name = "exsp_max")]
    [VomBenutzerAenderbarAttribute]
    [AnmerkungenWoerterbucheintragAttribute("wbMeterProSekundeKurz", Auflistungen.AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung)]
    [WoerterbucheintragAttribute("wbExspiration", "wbMaximum", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
    public Double exspirationMaximum
    {
      get
      {
        return _exspirationMaximum;
      }
      set
      {
        // Same guarded write as the other maximum setters, checked against the stored exspiration
        // minimum.
        if(validiereMinimumMaximum(_exspirationMinimum, value, "wbExspiration"))
        {
          _exspirationMaximum = value;
          HinweisEigenschaftGeaendert("exspirationMaximum");
          HinweisEigenschaftGeaendert("exspirationIndex");
        }
      }
    }

    [DataMember(Name = "exsp_min")]
    [VomBenutzerAenderbarAttribute]
    [AnmerkungenWoerterbucheintragAttribute("wbMeterProSekundeKurz", Auflistungen.AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung)]
    [WoerterbucheintragAttribute("wbExspiration", "wbMinimum", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
    public Double exspirationMinimum
    {
      get
      {
        return _exspirationMinimum;
      }
      set
      {
        if(validiereMinimumMaximum(value, _exspirationMaximum, "wbExspiration"))
        {
          _exspirationMinimum = value;
          HinweisEigenschaftGeaendert("exspirationMinimum");
          HinweisEigenschaftGeaendert("exspirationIndex");
        }
      }
    }

    [KopierenNichtErlaubtAttribute]
    [WertBerechnetAttribute]
    public Double exspirationIndex
    {
      get
      {
        return berechneVenenelastizitaetsindex(exspirationMinimum, exspirationMaximum);
      }
    }
    #endregion
    #region statische Eigenschaften

    public static String _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSonographieLeber");
    public static String ProzedurDatenLaden = "datenzugriff";

    #endregion

    #region überschriebene Prozeduren

    [KopierenNichtErlaubtAttribute]
    public override Boolean istVonVerlaufAbhaenging
    {
      get
      {
        // Fixed false for every Leber, independent of the record's data.
        return false;
      }
    }

    [KopierenNichtErlaubtAttribute]
    public override string xmlAlias
    {
      get
      {
        return BEZEICHNUNGXMLALIAS; 
      }
    }

    [KopierenNichtErlaubtAttribute]
    public override string bezeichnungTabelle
    {
      get
      {
        // Routes the instance property to the shared static table name, so every instance reports
        // the same value.
        return Leber._bezeichnungTabelle;
      }
    }
    #endregion

    #region Konstruktoren

    /// <summary>
    /// Konstruktor
    /// </summary>
    public Leber()
    {
    }


    /// <summary>
    /// Konstruktor
    /// </summary>
    public Leber(Int32 patNum, DateTime untersdat)
    {
      // Fills the inherited patient number and examination date; all other fields keep their
      // defaults.
      patnummer = patNum;
      untersuchungsdatum = untersdat;
    }


    #endregion
    #region private Methoden

    /// <summary>
    /// Expected size from height as a straight line, faktor × groesse + summand; the reading itself
    /// only decides whether there is a result at all.
    /// </summary>
    private Double berechneMWLebergroesse(Double wert, Double faktor, Double summand)
    {
      // An unmeasured line gets no expected value, so it reports 0 instead of a height-based
      // figure.
      if(wert == 0)
      {
        return 0;
      }

      // Without a height the formula would reduce to the bare summand, so 0 is returned instead.
      if(groesse == 0)
      {
        return 0;
      }

      return faktor * groesse + summand;
    }

    private Double berechneLVG(Double stl, Double mcl, Double val)
    {
      // Any missing line makes the combined size 0 rather than a partial sum of the remaining
      // lines.
      if(stl == 0)
      {
        return 0;
      }

      if(mcl == 0)
      {
        return 0;
      }

      if(val == 0)
      {
        return 0;
      }

      // Sum of squares times 0.2618: readings 8, 10 and 12 give 0.2618 × (64 + 100 + 144) =
      // 80.6344.
      return Leber.LEBERGROESSELVGFAKTOR * (Math.Pow(stl, 2) + Math.Pow(mcl, 2) + Math.Pow(val, 2));
    }

    private Double berechneLebergroesseProzent(Double wert, Double mw)
    { 
      if(wert == 0)
      {
        return 0;
      }

      // Guards the divisor: with doubles, dividing by 0 gives infinity or NaN rather than an
      // exception, so the percentage reports 0 instead.
      if(mw == 0)
      {
        return 0;
      }

      // A reading of 12 against an expected 12.21 gives 100 × 12 / 12.21 ≈ 98.3.
      return 100.0 * wert / mw;
    }

    private Double berechneVenenelastizitaetsindex(Double wertMin, Double wertMax)
    {
      // wertMax is the divisor, so a zero maximum must return before the division.
      if(wertMax == 0)
      {
        return 0;
      }

      // A zero minimum also yields 0, where the formula alone would give 100.
      if(wertMin == 0)
      {
        return 0;
      }

      // For 0 < wertMin ≤ wertMax the result lies between 0 and 100, reaching 0 when both are
      // equal.
      return 100.0 * (wertMax - wertMin) / wertMax;
    }
    #endregion

    /// <summary>
    /// Empty override without a base call, so setting defaults adds nothing here: the doubles stay
    /// 0 and the options null unless set elsewhere.
    /// </summary>
    protected override void setzeStandardwerte()
    {

    }

    #region Datenzugriff

    public static Leber ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
    {
      // Loads the record for a Stamm, date and Signatur through the generic container, with
      // LeberListe as the list type and Leber as the element type.
      return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<LeberListe, Leber>(stamm, datum, signatur);
    }

    public static Boolean istDatensatzVorhanden(Int32 patNum, DateTime datum)
    {
      // Checks by patient number and date alone, without loading the record.
      return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<LeberListe, Leber>(patNum, datum);
    }

    public static void speichereDatensatz(Leber datensatz)
    {
      // Saves the whole record through the same generic container and list type as loading.
      DatenbehaelterUntersuchungsdaten.speichereDatensatz<LeberListe, Leber>(datensatz);
    }

    public static void aendereUntersuchungsdatum(Leber datensatz)
    {
      // Takes no separate date argument, so the new date is passed in through the record itself.
      DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<LeberListe, Leber>(datensatz);
    }

    #endregion
  }
}
