using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Eigenschaftsereignis;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Nephropathie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
  /// <summary>
  /// Klasse für Nephropathieuntersuchungsdaten.
  /// </summary>
  [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
  [DatenVonPatient()]
  [KlassenListe(typeof(NephropathieListe))]
  [Vektor("vktNephropathie")]
  [Woerterbucheintrag("wbNephropathie")]
  public class Nephropathie : BasisUntersuchungsdatenPatient
  {
    #region Deklarationen

    private UrinalbuminScreening _urinalbuminScreening;
    private double _urinalbuminQuantitativ;
    private double _urinalbuminKonzentrationsmessung;
    private double _urinalbuminSammelmessung;
    private double _urinalbuminAlbuminKreatininRatio;
    private double _proteinurie;
    private double _freiDefinierbar1;
    private double _freiDefinierbar2;
    private int _nierenvolumenRechts;
    private int _nierenvolumenLinks;
    private JaNeinUnbekannt _dialyse;
    private DateTime? _dialyseDatum;
    private JaNeinUnbekannt _transplantation;
    private DateTime? _datumTransplantation;
    private AuflistungenNephropathie.urinalbuminRichtungBerechnung _richtungBerechnungUrinalbumin =
      AuflistungenNephropathie.urinalbuminRichtungBerechnung.keine;
    public const double URINALBUMINLEERERWERT = 0.0;
    private const double URINALBUMINNICHTPATHOLOGISCH = 0.01;  // nicht pathologisch
    private const double URINALBUMINPATHOLOGISCH = 20;         // pathologisch
    private const double URINALBUMINLEER = 0.0;                // leer

    public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblNephropathie");
    #region ProzedurenLaden
    /// <summary>
    /// Prozedur zum Laden der Daten aus der Datenbank
    /// </summary>
    public static string ProzedurDatenLaden = "datenzugriff";
    #endregion
    #endregion

    #region Eigenschaften
    /// <summary>
    /// Auswahl für Urinalbuminscreening.
    /// </summary>
    [WertLeer("1")]
    public UrinalbuminScreening urinalbuminScreening
    {
      get { return _urinalbuminScreening; }
      set
      {
        _urinalbuminScreening = value;
        // Keeps the concentration in step with the chosen category, for example key 3 sets 20. See
        // setzeUrinalbuminQuantitativ for the direction rule.
        setzeUrinalbuminQuantitativ(value);
        HinweisEigenschaftGeaendert();
      }
    }
    /// <summary>
    /// Urinalbumin quantitativ.
    /// </summary>
    [VomBenutzerAenderbar()]
    [DataMember(Name = "urin_album")]
    [Woerterbucheintrag("wbUrinalbumin")]
    public double urinalbuminQuantitativ
    {
      get { return _urinalbuminQuantitativ; }
      set
      {
        _urinalbuminQuantitativ = value;
        HinweisEigenschaftGeaendert();
      }
    }
    /// <summary>
    /// Urinalbuminkonzentrationsmessung.
    /// </summary>
    [VomBenutzerAenderbar()]
    [DataMember(Name = "ua_konz")]
    [Woerterbucheintrag("wbUrinalbuminKonzentration")]
    public double urinalbuminKonzentrationsmessung
    {
      get { return _urinalbuminKonzentrationsmessung; }
      set
      {
        if (!_richtungBerechnungUrinalbumin.Equals(
          AuflistungenNephropathie.urinalbuminRichtungBerechnung.quantitativNachScreening))
        {
          _urinalbuminKonzentrationsmessung = ValidierWertUrinalbumin(value);
        }
        else
        {
          _urinalbuminKonzentrationsmessung = value;
        }

        // Re-derive the screening category from the value just stored. The direction flag keeps
        // the two setters from calling each other without end.
        setzeScreeningWert(_urinalbuminKonzentrationsmessung);
        HinweisEigenschaftGeaendert();
      }
    }
    /// <summary>
    /// Urinalbuminsammelmessung.
    /// </summary>
    [VomBenutzerAenderbar()]
    [DataMember(Name = "ua_samm")]
    [Woerterbucheintrag("wbUrinalbuminSammelmessung")]
    public double urinalbuminSammelmessung
    {
      get { return _urinalbuminSammelmessung; }
      set
      {
        // A zero entry may be turned into 0.01 or 0 after the warning. Unlike the concentration,
        // this value does not affect the screening category.
        _urinalbuminSammelmessung = ValidierWertUrinalbumin(value);
        HinweisEigenschaftGeaendert();
      }
    }
    /// <summary>
    /// Urinalbumin-Kreatinin-Ratio.
    /// </summary>
    [VomBenutzerAenderbar()]
    [DataMember(Name = "ua_acr")]
    [Woerterbucheintrag("wbAlbuminKreatininRatio")]
    public double urinalbuminAlbuminKreatininRatio
    {
      get { return _urinalbuminAlbuminKreatininRatio; }
      set
      {
        // The same zero check as the collected measurement, and it has no effect on the screening
        // category.
        _urinalbuminAlbuminKreatininRatio = ValidierWertUrinalbumin(value);
        HinweisEigenschaftGeaendert();
      }
    }
    /// <summary>
    /// Proteinurie.
    /// </summary>
    [VomBenutzerAenderbar()]
    [DataMember(Name = "protein")]
    [Woerterbucheintrag("wbProteinurie")]
    public double proteinurie
    {
      get { return _proteinurie; }
      set { _proteinurie = value; }
    }
    /// <summary>
    /// Frei definierbar 1.
    /// </summary>
    [VomBenutzerAenderbar()]
    [DataMember(Name = "ualfrei")]
    public double freiDefinierbar1
    {
      get { return _freiDefinierbar1; }
      set { _freiDefinierbar1 = value; }
    }
    /// <summary>
    /// Frei definierbar 2.
    /// </summary>
    [VomBenutzerAenderbar()]
    [DataMember(Name = "nierefrei")]
    public double freiDefinierbar2
    {
      get { return _freiDefinierbar2; }
      set { _freiDefinierbar2 = value; }
    }
    /// <summary>
    /// Nierenvolumen rechts.
    /// </summary>
    [VomBenutzerAenderbar()]
    [DataMember(Name = "sono_ni_re")]
    [Woerterbucheintrag("wbNierenvolumen", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
    public int nierenvolumenRechts
    {
      get { return _nierenvolumenRechts; }
      set { _nierenvolumenRechts = value; }
    }
    /// <summary>
    /// Nierenvolumen links.
    /// </summary>
    [VomBenutzerAenderbar()]
    [DataMember(Name = "sono_ni_li")]
    [Woerterbucheintrag("wbNierenvolumen", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
    public int nierenvolumenLinks
    {
      get { return _nierenvolumenLinks; }
      set { _nierenvolumenLinks = value; }
    }
    /// <summary>
    /// Auswahl der Dialyse.
    /// </summary>
    [DataMember(Name = "dialyse")]
    [Woerterbucheintrag("wbDialyse")]
    public string dialyseSrl
    {
      // The Srl pair carries the stored key of the selection for serialization. Setting it goes
      // through the dialyse setter, so the date rule applies.
      get { return AuswahlOption.holeAuswahlSpeicherWert(dialyse); }
      set { dialyse = JaNeinUnbekannt.holeOption(value); }
    }
    /// <summary>
    /// Schlüssel der gewählten Auswahl Dialyse.
    /// </summary>
    [VomBenutzerAenderbar()]
    [Woerterbucheintrag("wbDialyse")]
    public JaNeinUnbekannt dialyse
    {
      get { return _dialyse; }
      set
      {
        _dialyse = value;

        // Anything other than Ja, including Nein, Unbekannt or null, drops the date, because a
        // date only makes sense for a performed dialysis.
        if (!JaNeinUnbekannt.istWertJa(value))
        {
          // Goes through the date setter, so the clearing depends on
          // validiereDatumPatientenbezogen accepting null.
          dialyseDatum = null;
        }
      }
    }
    /// <summary>
    /// Datum der Dialyse.
    /// </summary>
    [DataMember(Name = "dial_dat")]
    [Woerterbucheintrag("wbDialyse", "wbAmZeit", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
    public string dialyseDatumSrl
    {
      // The date is serialized as a string. Setting it goes through the validating date setter.
      get { return Umrechner.holeDatum(dialyseDatum); }
      set { dialyseDatum = Umrechner.setzeDatum(value); }
    }
    /// <summary>
    /// Datum der Dialyse.
    /// </summary>
    [VomBenutzerAenderbar()]
    [Woerterbucheintrag("wbDialyse", "wbAmZeit", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
    public DateTime? dialyseDatum
    {
      get { return _dialyseDatum; }
      set
      {
        // A rejected date leaves the previous value in place and raises no change notice.
        if (!validiereDatumPatientenbezogen(value))
        {
          return;
        }

        _dialyseDatum = value;
        HinweisEigenschaftGeaendert();
      }
    }
    /// <summary>
    /// Auswahl zur Durchführung einer Transplantation.
    /// </summary>
    [DataMember(Name = "transplant")]
    [Woerterbucheintrag("wbTransplantationDurchgefuehrt")]
    public string transplantationSrl
    {
      get { return AuswahlOption.holeAuswahlSpeicherWert(transplantation); }
      set { transplantation = JaNeinUnbekannt.holeOption(value); }
    }
    /// <summary>
    /// Auswahl zur Durchführung einer Transplantation.
    /// </summary>
    [VomBenutzerAenderbar()]
    [Woerterbucheintrag("wbTransplantationDurchgefuehrt")]
    public JaNeinUnbekannt transplantation
    {
      get { return _transplantation; }
      set
      {
        _transplantation = value;

        // Anything other than Ja drops the transplantation date, in the same way as for dialysis.
        if (!JaNeinUnbekannt.istWertJa(value))
        {
          datumTransplantation = null;
        }
      }
    }
    /// <summary>
    /// Datum zur Durchführung einer Transplantation.
    /// </summary>
    [DataMember(Name = "trans_dat")]
    [Woerterbucheintrag("wbTransplantationDurchgefuehrt", "wbAmZeit", AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
    public string datumTransplantationSrl
    {
      get { return Umrechner.holeDatum(datumTransplantation); }
      set { datumTransplantation = Umrechner.setzeDatum(value); }
    }
    /// <summary>
    /// Datum zur Durchführung einer Transplantation.
    /// </summary>
    [VomBenutzerAenderbar()]
    public DateTime? datumTransplantation
    {
      get { return _datumTransplantation; }
      set
      {
        // A rejected date leaves the previous value in place and raises no change notice.
        if (!validiereDatumPatientenbezogen(value))
        {
          return;
        }

        _datumTransplantation = value;
        HinweisEigenschaftGeaendert();
      }
    }
    /// <summary>
    /// Prüfung, ob Vorgängerdaten für Übernahme genutzt werden.
    /// </summary>
    [KopierenNichtErlaubt()]
    public override bool istVonVerlaufAbhaenging
    {
      get { return false; }
    }
    /// <summary>
    /// Wert für Alias im XML.
    /// </summary>
    [KopierenNichtErlaubt()]
    public override string xmlAlias
    {
      get { return BEZEICHNUNGXMLALIAS; }
    }
    /// <summary>
    /// Wert für Tabellenname in Datenbank.
    /// </summary>
    [KopierenNichtErlaubt()]
    public override string bezeichnungTabelle
    {
      get { return _bezeichnungTabelle; }
    }
    #endregion

    /// <summary>
    /// Konstruktor (default).
    /// </summary>
    public Nephropathie()
      : base()
    {
    }
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="patNum">Patientennummer.</param>
    /// <param name="untersdat">Untersuchungsdatum.</param>
    public Nephropathie(int patNum, DateTime untersdat)
      : this()
    {
      patnummer = patNum;
      untersuchungsdatum = untersdat;
      // Lets the base class load the appointment list for taking over data from earlier
      // examinations.
      _handlerLadeDatenUebernahme = new LadeDatenUebernahmeHandler(ladeDaten);
    }
    /// <summary>
    /// Datum zur Dialyse übernehmen.
    /// </summary>
    /// <param name="datenUebernahme">Untersuchungsdaten.</param>
    public void uebernehmeDialysedatum(BasisUntersuchungsdatenPatient datenUebernahme)
    {
      // Throws InvalidCastException if the data passed in is not a Nephropathie. The date is taken
      // through the validating setter.
      Nephropathie daten = (Nephropathie)datenUebernahme;
      dialyseDatum = daten.dialyseDatum;
    }
    /// <summary>
    /// Datum zur Transplantation übernehmen.
    /// </summary>
    /// <param name="datenUebernahme">Untersuchungsdaten.</param>
    public void uebernehmeTransplantationsdatum(BasisUntersuchungsdatenPatient datenUebernahme)
    {
      // Throws InvalidCastException if the data passed in is not a Nephropathie. The date is taken
      // through the validating setter.
      Nephropathie daten = (Nephropathie)datenUebernahme;
      datumTransplantation = daten.datumTransplantation;
    }
    /// <summary>
    /// Validierung: Urinalbumin.
    /// </summary>
    /// <param name="wertUrinalbumin">Wert, der zu prüfen ist.</param>
    /// <returns>double</returns>
    private double ValidierWertUrinalbumin(double wertUrinalbumin)
    {
      // Zero counts as no entry. Only when validierungErlaubt is set is the user asked. OK stores
      // 0.01, the non-pathological marker, and Cancel stores 0. Without validation, for example
      // while data is being filled in, 0 is kept without a prompt.
      if (wertUrinalbumin == 0.0)
      {
        if (validierungErlaubt)
        {
          if (QuaroVio.Allgemein.Funktionen.Meldungen.MeldungWarnung.meldung(
            SprachDateien.ladeZeichenKetten("wbMeldungEingabe0NichtZulaessig"),
            SprachDateien.ladeZeichenKetten("wbEingabe0NichtZulässig"), MessageBoxButton.OKCancel).Equals(
            MessageBoxResult.OK))
          {
            return URINALBUMINNICHTPATHOLOGISCH;
          }
          return URINALBUMINLEERERWERT;
        }
        return wertUrinalbumin;
      }
      return wertUrinalbumin;
    }
    /// <summary>
    /// Urinalbumin-Screening setzen.
    /// </summary>
    public void SetzeScreeningWert()
    {
      setzeScreeningWert(urinalbuminKonzentrationsmessung);
    }
    /// <summary>
    /// Urinalbumin-Screening setzen.
    /// </summary>
    /// <param name="urinalbuminQuant">Wert für Urinalbumin-Screening-Ermittlung.</param>
    private void setzeScreeningWert(double urinalbuminQuant)
    {
      // wenn Richtungsvorgabe noch nicht gesetzt => Vorgabe zur Ermittlung des Wertes = Konzentrationsmessung
      if (_richtungBerechnungUrinalbumin.Equals(AuflistungenNephropathie.urinalbuminRichtungBerechnung.keine))
      {
        // With no direction set, the concentration is treated as the source. The screening setter
        // below then sees this flag, resets it to keine and returns without writing back
        // the concentration.
        _richtungBerechnungUrinalbumin = AuflistungenNephropathie.urinalbuminRichtungBerechnung.screeningNachQuantitativ;
      }

      // Reached when the screening option started the update. Clear the flag so that the next
      // change from either side starts a new round.
      if (!_richtungBerechnungUrinalbumin.Equals(AuflistungenNephropathie.urinalbuminRichtungBerechnung.screeningNachQuantitativ))
      {
        _richtungBerechnungUrinalbumin = AuflistungenNephropathie.urinalbuminRichtungBerechnung.keine;
        return;
      }

      // Exact marker values come first. 0.01 gives key 2 and 20 gives key 3. 20 is also greater
      // than 0.01, so this order keeps it from falling into key 4.
      if (urinalbuminQuant == URINALBUMINNICHTPATHOLOGISCH)
      {
        urinalbuminScreening = UrinalbuminScreening.holeOptionSchluessel(2);
      }
      else if (urinalbuminQuant == URINALBUMINPATHOLOGISCH)
      {
        urinalbuminScreening = UrinalbuminScreening.holeOptionSchluessel(3);
      }
      else if (urinalbuminQuant > URINALBUMINNICHTPATHOLOGISCH)
      {
        urinalbuminScreening = UrinalbuminScreening.holeOptionSchluessel(4);
      }
      else
      {
        urinalbuminScreening = UrinalbuminScreening.holeOptionSchluessel(1);
      }
    }
    /// <summary>
    /// Urinalbumin quantitativ setzen.
    /// </summary>
    /// <param name="urinalbuminScr">Gewählte Option für Urinalbumin-Screening.</param>
    private void setzeUrinalbuminQuantitativ(UrinalbuminScreening urinalbuminScr)
    {
      // The screening choice is the source here. The concentration setter sees this flag, skips
      // zero validation and calls setzeScreeningWert, which clears the flag again.
      if (_richtungBerechnungUrinalbumin.Equals(AuflistungenNephropathie.urinalbuminRichtungBerechnung.keine))
      {
        _richtungBerechnungUrinalbumin = AuflistungenNephropathie.urinalbuminRichtungBerechnung.quantitativNachScreening;
      }

      if (!_richtungBerechnungUrinalbumin.Equals(AuflistungenNephropathie.urinalbuminRichtungBerechnung.quantitativNachScreening))
      {
        _richtungBerechnungUrinalbumin = AuflistungenNephropathie.urinalbuminRichtungBerechnung.keine;
        return;
      }

      switch (AuswahlOption.holeAuswahlOptionSchluessel(urinalbuminScr))
      {
        case 1: urinalbuminKonzentrationsmessung = URINALBUMINLEERERWERT; break;
        case 2: urinalbuminKonzentrationsmessung = URINALBUMINNICHTPATHOLOGISCH; break;
        case 3: urinalbuminKonzentrationsmessung = URINALBUMINPATHOLOGISCH; break;
        // For key 4 or any unknown key, a real measurement is kept. Only a leftover marker (0.01
        // or 20) from an earlier category is cleared to 0, so that no marker value is shown as a
        // measurement.
        default:
          if (urinalbuminKonzentrationsmessung == URINALBUMINNICHTPATHOLOGISCH ||
            urinalbuminKonzentrationsmessung == URINALBUMINPATHOLOGISCH)
          {
            urinalbuminKonzentrationsmessung = URINALBUMINLEERERWERT;
          }
          else
          {
            _richtungBerechnungUrinalbumin = AuflistungenNephropathie.urinalbuminRichtungBerechnung.keine;
          }
          break;
      }
    }
    /// <summary>
    /// Standardwerte setzen.
    /// </summary>
    protected override void setzeStandardwerte()
    {
      // The screening category has no DataMember, so it is not stored. It is derived again from
      // the loaded concentration, for example 20 gives key 3.
      setzeScreeningWert(urinalbuminKonzentrationsmessung);

      // Null selections get the option for an empty stored value, so that the Srl getters always
      // have an option to convert.
      if (dialyse == null)
      {
        dialyse = JaNeinUnbekannt.holeOption(string.Empty);
      }

      if (transplantation == null)
      {
        transplantation = JaNeinUnbekannt.holeOption(string.Empty);
      }

      setzeEinheitendefinition();
    }
    #region Datenzugriffe
    /// <summary>
    /// Funktionsprozedur zum Laden einer einzelnen Nephropathie-Untersuchung.
    /// </summary>
    /// <param name="stamm">Patientenstammdaten.</param>
    /// <param name="datum">Untersuchungsdatum, an dem die Abfrage erfolgen soll.</param>
    /// <param name="signatur">Benutzerkennung.</param>
    /// <returns>Untersuchungsdaten.</returns>
    public new static Nephropathie ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
    {
      return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<NephropathieListe, Nephropathie>(stamm, datum, signatur);
    }
    /// <summary>
    /// Funktion, um zu sehen, ob es zu dem Patienten (Patientennummer) und zu dem Datum (Untersuchungsdatum) bereits einen
    /// Datensatz gibt.
    /// </summary>
    /// <param name="patNum">Patientennummer.</param>
    /// <param name="datum">Untersuchungsdatum.</param>
    /// <returns>bool</returns>
    public static bool istDatensatzVorhanden(int patNum, DateTime datum)
    {
      return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<NephropathieListe, Nephropathie>(patNum, datum);
    }
    /// <summary>
    /// Funktionsprozedur zur Erstellung einer Terminliste.
    /// </summary>
    /// <param name="patNum">Patientennummer.</param>
    /// <returns>Liste mit den Nephropathie-Untersuchungsdaten des Patienten mit Patientennummer patNum.</returns>
    public static TerminListe ladeDaten(int patNum)
    {
      // Hinweis: Statt Funktionsprozedur benutzen wir hier die Prozedur UebernahmeNephropathie().
      Termin._handlerTerminUntermaske = Termin.setzeNephropathie;
      return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<NephropathieListe, Nephropathie>(patNum, "uebernahmeNephropathie");
    }
    /// <summary>
    /// Funktionsprozedur zur Erstellung einer Terminliste mit allen Untersuchungen eines Patienten.
    /// </summary>
    /// <param name="patNum">Patientennummer.</param>
    /// <returns>Liste mit Nephropathie-Untersuchungsdaten des Patienten mit Patientennummer patNum.</returns>
    public static NephropathieListe ladeAlleTermine(int patNum)
    {
      NephropathieListe daten = DatenbehaelterUntersuchungsdaten.ladeDatensatzListe<NephropathieListe, Nephropathie>(patNum, "ladeTermine");

      foreach (Nephropathie nephro in daten)
      {
        // Remember the loaded date, so that a later change of date can find the stored record.
        nephro.datumOriginal = nephro.untersuchungsdatum;
        // Zero checks and prompts apply only from here on, after the values have been loaded.
        nephro.validierungErlaubt = true;
      }

      return daten;
    }
    /// <summary>
    /// Funktionsprozedur zum Datensatz Speichern.
    /// </summary>
    /// <param name="datensatz">Nephropathie-Untersuchungsdaten.</param>
    public static void speichereDatensatz(Nephropathie datensatz)
    {
      DatenbehaelterUntersuchungsdaten.speichereDatensatz<NephropathieListe, Nephropathie>(datensatz);
    }
    /// <summary>
    /// Funktionsprozedur, zum Ändern des Datums desNephropathie-Untersuchungsdatensatzes.
    /// </summary>
    /// <param name="datensatz">Nephropathie-Untersuchungsdaten.</param>
    public static void aendereUntersuchungsdatum(Nephropathie datensatz)
    {
      DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<NephropathieListe, Nephropathie>(datensatz);
    }
    /// <summary>
    /// Funktionsprozedur zum Löschen eines Datensatzes.
    /// </summary>
    public new static void loescheDatensatz(int patNr, DateTime datum)
    {
      // Deletion goes by XML alias, table name, patient number and date.
      loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, patNr, datum);
    }
    #endregion
  }
}
