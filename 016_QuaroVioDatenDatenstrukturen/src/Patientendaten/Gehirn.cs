using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Allgemein.Klassen;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
  /// <summary>
  /// Daten, die unter "Gehirn" eingegeben werden = cerebrale Ereignisse
  /// </summary>
  [DataContract(Name="vfpbasisuntersuchungsdaten", Namespace="")]
  [DatenVonPatient]
  [KlassenListe(typeof(GehirnListe))]
  [Vektor("vktGehirn")]
  [Woerterbucheintrag("wbGehirn")]
	public class Gehirn : BasisUntersuchungsdatenPatient
  {
    #region Memberfelder
    private JaNein _tia;
    private artFuzzyDatum _tiaZeitpunktFuzzy;
    private FuzzyDatum _tiaFuzzy;
    private DateTime? _tiaZeitpunkt;
    private JaNein _prind;
    private artFuzzyDatum _prindZeitpunktFuzzy;
    private DateTime? _prindZeitpunkt;
    private FuzzyDatum _prindFuzzy;
    private artFuzzyDatum _insultZeitpunktFuzzy;
    private JaNein _insult;
    private DateTime? _insultZeitpunkt;
    private FuzzyDatum _insultFuzzy;
    private JaNein _sonographieDurchgefuehrt;
    private DateTime? _sonographieZeitpunkt;
    private double _intimaMediaDicke;
    private int _stenoseACCRechts;
    private int _stenoseACCLinks;
    private int _stenoseAVRechts;
    private int _stenoseAVLinks;
    private int _stenoseACERechts;
    private int _stenoseACELinks;
    private int _stenoseACIRechts;
    private int _stenoseACILinks;
    #endregion Memberfelder

    #region Eigenschaften
    /// <summary>
    /// Fremdschlüssel in Datenbank: Voraussetzung für Länderkonfigurierbarkeit. 
    /// Aber: SRL wird von Windows-Programm nicht benötigt, er wird hier nur "behelfsweise" als von Me abhängige Hilfsgröße genutzt
    /// </summary>
    [DataMember(Name="zent_tia")]
    [AnmerkungenWoerterbucheintrag("wbTransitorischeIschaemischeAttacke")]
    [Woerterbucheintrag("wbTransitorischeIschaemischeAttackeKurz")]
    public string tiaSrl
    {
      // The stored form of the Ja/Nein choice is a selection key, not the display text. It is
      // mapped back to the option object when loaded.
      get {return AuswahlOption.holeAuswahlSpeicherWert(this.tia);}
      set {this.tia = JaNein.holeOption(value);}
    }


    /// <summary>
    /// Flag, ob eine TIA aufgetreten ist
    /// </summary>
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbTransitorischeIschaemischeAttackeKurz")]
    public JaNein tia
    {
      get {return this._tia;}
      set 
      {
        this._tia = value; 
        //Im tblFuzzyDatum gespeicherte Genauigkeit bei Nicht-TIA wieder löschen
        if (! JaNein.istWertJa(value))
          {this.tiaFuzzy = null;}
        this.HinweisEigenschaftGeaendert();
      }
    }



    /// <summary>
    /// Fremdschlüssel in Datenbank: Voraussetzung für Länderkonfigurierbarkeit. 
    /// Aber: SRL wird von Windows-Programm nicht benötigt, er wird hier nur "behelfsweise" als von Me abhängige Hilfsgröße genutzt
    /// </summary>
    [DataMember(Name="tia_fuzz")]
    [Woerterbucheintrag("wbGenauigkeitDatumTIA")]
    public string tiaZeitpunktFuzzySrl
    {
      // The precision is stored as the enum member value from the language files and turned back
      // into artFuzzyDatum on load.
      get {return SprachDateien.ladeEnumMemberWert(this.tiaZeitpunktFuzzy);}
      set {this.tiaZeitpunktFuzzy = FuzzyDatum.ladeArtFuzzy(value);}
    }
    /// <summary>
    /// Gibt an, ob der Zeitpunkt (Datum) genau ist, oder nur, grob z.B. welches Jahr. Wird in DB gespeichert
    /// </summary>
    /// <remarks>kann mit <see cref="tiaZeitpunkt"/> verrechnet werden</remarks>
    [Woerterbucheintrag("wbGenauigkeitDatumTIA")]
    public artFuzzyDatum tiaZeitpunktFuzzy
    {
      // The precision is always derived from tiaFuzzy, so it follows whatever FuzzyDatum is
      // stored, including one set directly through tiaFuzzy.
      get {return FuzzyDatum.ladeArtFuzzy(this.tiaFuzzy);}
      set 
      {
        this._tiaZeitpunktFuzzy = value; 
        // The precision and the date live together in one FuzzyDatum. Changing the precision
        // therefore builds a new object from the new precision and the date currently held in
        // tiaFuzzy. The private field written just above is never read back by the getter.
        this.tiaFuzzy = new FuzzyDatum(value, this.tiaZeitpunkt);
      }
    }

    /// <summary>
    /// Zeitpunkt des TIA als FuzzyDatum
    /// </summary>
    [VomBenutzerAenderbar]
    public FuzzyDatum tiaFuzzy
    {
      get {return this._tiaFuzzy;}
      set
      {
        // A value that fails the patient-related date check is dropped and the previous FuzzyDatum
        // stays. The change notice below is raised either way.
        if (this.validiereDatumPatientenbezogen(value))
        {
          this._tiaFuzzy = value;
        }
        this.HinweisEigenschaftGeaendert();
      }
    }


    /// <summary>
    /// Zeitpunkt der TIA-Mitteilung als String - da blos diese String-Daten in SQL-Datenbank gespeichert werden können
    /// </summary>
    [DataMember(Name="zent_tiadt")]
    [AnmerkungenWoerterbucheintrag("wbTransitorischeIschaemischeAttacke", artAnmerkungWoerterbuchErsetzung.zusammenhaengen, "wbZeitpunkt")]
    [Woerterbucheintrag("wbTransitorischeIschaemischeAttackeKurz", "wbZeitpunkt", artWoerterbuchErsetzung.medikation)]
    public string tiaZeitpkt
    {
      // The database column holds the date as a string, so loading and saving go through Umrechner
      // in both directions.
      get {return Umrechner.holeDatum(this.tiaZeitpunkt);}
      set {this.tiaZeitpunkt = Umrechner.setzeDatum(value);}
    }
    /// <summary>
    /// Zeitpunkt der TIA-Mitteilung als DateTime?
    /// </summary>
    [Woerterbucheintrag("wbTransitorischeIschaemischeAttackeKurz", "wbZeitpunkt", artWoerterbuchErsetzung.medikation)]
    public DateTime? tiaZeitpunkt
    {
      // The date is read back from tiaFuzzy, not from _tiaZeitpunkt. A value rejected by the
      // tiaFuzzy validation is therefore not visible here, even though the field was written.
      get {return FuzzyDatum.ladeDatum(this.tiaFuzzy);}
      set
      {
        this._tiaZeitpunkt = value;
        // This reads tiaZeitpunktFuzzy, which comes from the old tiaFuzzy, so the existing
        // precision is kept when only the date changes.
        this.tiaFuzzy = new FuzzyDatum(this.tiaZeitpunktFuzzy, value);
        this.HinweisEigenschaftGeaendert();
      }
    }


    /// <summary>
    /// Fremdschlüssel in Datenbank: Voraussetzung für Länderkonfigurierbarkeit. 
    /// Aber: SRL wird von Windows-Programm nicht benötigt, er wird hier nur "behelfsweise" als von Me abhängige Hilfsgröße genutzt
    /// </summary>
    [DataMember(Name="zent_prind")]
    [AnmerkungenWoerterbucheintrag("wbProlongiertesReversiblesIschaemischesNeurologischesDefizit")]
    [Woerterbucheintrag("wbProlongiertesReversiblesIschaemischesNeurologischesDefizitKurz")]
    public string prindSrl
    {
      get {return AuswahlOption.holeAuswahlSpeicherWert(this.prind);}
      set {this.prind = JaNein.holeOption(value);}
    }

    /// <summary>
    /// Flag, ob ein prind aufgetreten ist
    /// </summary>
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbProlongiertesReversiblesIschaemischesNeurologischesDefizitKurz")]
    public JaNein prind
    {
      get {return this._prind;}
      set 
      {
        this._prind = value;
        this.HinweisEigenschaftGeaendert();
        //Im tblFuzzyDatum gespeicherte Genauigkeit bei Nicht-prind wieder löschen
        if (! JaNein.istWertJa(value))
          {this.prindFuzzy = null;}
      }
    }



    /// <summary>
    /// Fremdschlüssel in Datenbank: Voraussetzung für Länderkonfigurierbarkeit. 
    /// Aber: SRL wird von Windows-Programm nicht benötigt, er wird hier nur "behelfsweise" als von Me abhängige Hilfsgröße genutzt
    /// </summary>
    [DataMember(Name="prind_fuzz")]
    [Woerterbucheintrag("wbGenauigkeitDatumPRIND")]
    public string prindZeitpunktFuzyySrl
    {
      get {return SprachDateien.ladeEnumMemberWert(this.prindZeitpunktFuzzy);}
      set {this.prindZeitpunktFuzzy = FuzzyDatum.ladeArtFuzzy(value);}
    }

    /// <summary>
    /// Gibt an, ob der Zeitpunkt (Datum) genau ist, oder nur, grob z.B. welches Jahr. Wird in DB gespeichert
    /// </summary>
    /// <remarks>kann mit <see cref="prindZeitpunkt"/> verrechnet werden</remarks>
    [Woerterbucheintrag("wbGenauigkeitDatumPRIND")]
    public artFuzzyDatum prindZeitpunktFuzzy
    {
      // As with the TIA, the precision is always taken from prindFuzzy, not from the private
      // field.
      get {return FuzzyDatum.ladeArtFuzzy(this.prindFuzzy);}
      set 
      {
        this._prindZeitpunktFuzzy = value; 
        // The precision and the current date from prindFuzzy are combined into a new FuzzyDatum,
        // so neither part is lost.
        this.prindFuzzy = new FuzzyDatum(value, this.prindZeitpunkt);
      }
    }


    /// <summary>
    /// Zeitpunkt der prind-Mitteilung als String - da blos diese String-Daten in SQL-Datenbank gespeichert werden können
    /// </summary>
    [DataMember(Name="zent_pridt")]
    [AnmerkungenWoerterbucheintrag("wbProlongiertesReversiblesIschaemischesNeurologischesDefizit", artAnmerkungWoerterbuchErsetzung.zusammenhaengen, "wbZeitpunkt")]
    [Woerterbucheintrag("wbProlongiertesReversiblesIschaemischesNeurologischesDefizitKurz", "wbZeitpunkt", artWoerterbuchErsetzung.medikation)]
    public string prindZeitpkt
    {
      get {return Umrechner.holeDatum(this.prindZeitpunkt);}
      set {this.prindZeitpunkt = Umrechner.setzeDatum(value);}
    }
    /// <summary>
    /// Zeitpunkt des prind als DateTime?
    /// </summary>
    [Woerterbucheintrag("wbProlongiertesReversiblesIschaemischesNeurologischesDefizitKurz", "wbZeitpunkt", artWoerterbuchErsetzung.medikation)]    
    public DateTime? prindZeitpunkt
    {
      // The date comes from prindFuzzy, so a value refused by the date check does not show up
      // here.
      get {return FuzzyDatum.ladeDatum(this.prindFuzzy);}
      set
      {
        this._prindZeitpunkt = value;
        this.HinweisEigenschaftGeaendert();
        // The existing precision from prindFuzzy is kept, and only the date part is replaced.
        this.prindFuzzy = new FuzzyDatum(this.prindZeitpunktFuzzy, value);
      }
    }


    /// <summary>
    /// Zeitpunkt des prind als FuzzyDatum
    /// </summary>
    [VomBenutzerAenderbar]
    public FuzzyDatum prindFuzzy
    {
      get {return this._prindFuzzy;}
      set
      {
        // An invalid value leaves the previous FuzzyDatum in place, but a change notice is still
        // raised.
        if (this.validiereDatumPatientenbezogen(value))
        {
          this._prindFuzzy = value;
        }
        this.HinweisEigenschaftGeaendert();
      }
    }


    /// <summary>
    /// Fremdschlüssel in Datenbank: Voraussetzung für Länderkonfigurierbarkeit. 
    /// Aber: SRL wird von Windows-Programm nicht benötigt, er wird hier nur "behelfsweise" als von Me abhängige Hilfsgröße genutzt
    /// </summary>
    [DataMember(Name="insul_fuzz")]
    [Woerterbucheintrag("wbGenauigkeitDatumInsult")]
    public string insultZeitpunktFuzzySrl
    {
      get {return SprachDateien.ladeEnumMemberWert(this.insultZeitpunktFuzzy);}
      set {this.insultZeitpunktFuzzy = FuzzyDatum.ladeArtFuzzy(value);}
    }
    /// <summary>
    /// Gibt an, ob der Zeitpunkt (Datum) genau ist, oder nur, grob z.B. welches Jahr. Wird in DB gespeichert
    /// </summary>
    /// <remarks>kann mit <see cref="insultZeitpunkt"/> verrechnet werden</remarks>
    [Woerterbucheintrag("wbGenauigkeitDatumInsult")]
    public artFuzzyDatum insultZeitpunktFuzzy
    {
      // The insult precision is derived from insultFuzzy on every read.
      get {return FuzzyDatum.ladeArtFuzzy(this.insultFuzzy);}
      set 
      {
        this._insultZeitpunktFuzzy = value; 
        // Builds a new FuzzyDatum from the new precision and the date currently held in
        // insultFuzzy.
        this.insultFuzzy = new FuzzyDatum(value, this.insultZeitpunkt);
      }
    }

    /// <summary>
    /// Fremdschlüssel in Datenbank: Voraussetzung für Länderkonfigurierbarkeit. 
    /// Aber: SRL wird von Windows-Programm nicht benötigt, er wird hier nur "behelfsweise" als von Me abhängige Hilfsgröße genutzt
    /// </summary>
    [DataMember(Name="zent_insul")]
    [Woerterbucheintrag("wbInsult")]
    public string insultSrl
    {
      get {return AuswahlOption.holeAuswahlSpeicherWert(this.insult);}
      set {this.insult = JaNein.holeOption(value);}
    }

    /// <summary>
    /// Flag, ob ein insult aufgetreten ist
    /// </summary>
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbInsult")]
    public JaNein insult
    {
      get {return this._insult;}
      set 
      {
        this._insult = value; 
        this.HinweisEigenschaftGeaendert();
        //Im tblFuzzyDatum gespeicherte Genauigkeit bei Nicht-insult wieder löschen
        if (! JaNein.istWertJa(value))
          {this.insultFuzzy = null;}
      }
    }



    /// <summary>
    /// Zeitpunkt des insult als String - da blos diese String-Daten in SQL-Datenbank gespeichert werden können
    /// </summary>
    [DataMember(Name="zent_insdt")]
    [Woerterbucheintrag("wbInsult", "wbZeitpunkt", artWoerterbuchErsetzung.medikation)]
    public string insultZeitpkt
    {
      get {return Umrechner.holeDatum(this.insultZeitpunkt);}
      set {this.insultZeitpunkt = Umrechner.setzeDatum(value);}
    }
    /// <summary>
    /// Zeitpunkt des insult als DateTime?
    /// </summary>
    [Woerterbucheintrag("wbInsult", "wbZeitpunkt", artWoerterbuchErsetzung.medikation)]
    public DateTime? insultZeitpunkt
    {
      // The date is read from insultFuzzy, not from _insultZeitpunkt.
      get {return FuzzyDatum.ladeDatum(this.insultFuzzy);}
      set
      {
        this._insultZeitpunkt = value;
        this.HinweisEigenschaftGeaendert();
        // The current precision is kept and only the date in the FuzzyDatum is replaced.
        this.insultFuzzy = new FuzzyDatum(this.insultZeitpunktFuzzy, value);
      }
    }


    /// <summary>
    /// Zeitpunkt des insult als FuzzyDatum
    /// </summary>
    [VomBenutzerAenderbar]
    public FuzzyDatum insultFuzzy
    {
      get {return this._insultFuzzy;}
      set
      {
        // A value failing the patient-related date check is ignored and the old one stays. The
        // notice is raised anyway.
        if (this.validiereDatumPatientenbezogen(value))
        {
          this._insultFuzzy = value;
        }
        this.HinweisEigenschaftGeaendert();
      }
    }


    /// <summary>
    /// Fremdschlüssel in Datenbank: Voraussetzung für Länderkonfigurierbarkeit. 
    /// Aber: SRL wird von Windows-Programm nicht benötigt, er wird hier nur "behelfsweise" als von Me abhängige Hilfsgröße genutzt
    /// </summary>
    [DataMember(Name="sonograph")]
    [Woerterbucheintrag("wbSonographieGefaesse", "wbDurchgefuehrt", artWoerterbuchErsetzung.medikation)]
    public string sonographieDurchgefuehrtSrl
    {
      get {return AuswahlOption.holeAuswahlSpeicherWert(this.sonographieDurchgefuehrt);}
      set {this.sonographieDurchgefuehrt = JaNein.holeOption(value);}
    }

    /// <summary>
    /// Speichert, ob Sonographie stattgefunden hat
    /// </summary>
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbSonographieGefaesse", "wbDurchgefuehrt", artWoerterbuchErsetzung.medikation)]
    public JaNein sonographieDurchgefuehrt
    {
      get {return this._sonographieDurchgefuehrt;}
      set
      {
        this._sonographieDurchgefuehrt = value;
        this.HinweisEigenschaftGeaendert();

        //Nicht durchgeführt, dann alle sonographischen Untersuchungen löschen
        if (! JaNein.istWertJa(value))
        {
          // This goes through the sonographieZeitpunkt setter, so the same patient-related date
          // check applies to null.
          this.sonographieZeitpunkt = null;
          this.intimaMediaDicke = 0;
          this.stenoseACCLinks = 0;
          this.stenoseACCRechts = 0;
          this.stenoseACELinks = 0;
          this.stenoseACERechts = 0;
          this.stenoseACILinks = 0;
          this.stenoseACIRechts = 0;
          this.stenoseAVLinks = 0;
          this.stenoseAVRechts = 0;
        }
      }
    }


    /// <summary>
    /// Zeitpunkt der Sonographie als String - da blos diese String-Daten in SQL-Datenbank gespeichert werden können
    /// </summary>
    [DataMember(Name="sono_zeitp")]
    [Woerterbucheintrag("wbSonographieGefaesse", "wbZeitpunkt", artWoerterbuchErsetzung.medikation)]
    public string sonographieZeitpkt
    {
      // The date is stored as a string column and converted through Umrechner.
      get {return Umrechner.holeDatum(this.sonographieZeitpunkt);}
      set {this.sonographieZeitpunkt = Umrechner.setzeDatum(value);}
    }

    /// <summary>
    /// gibt den Zeitpunkt der Sonographie an
    /// </summary>
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbSonographieGefaesse", "wbZeitpunkt", artWoerterbuchErsetzung.medikation)]
    public DateTime? sonographieZeitpunkt
    {
      get {return this._sonographieZeitpunkt;}
      set
      {
        // Unlike the FuzzyDatum properties, a rejected date here leaves the old value and raises
        // no change notice.
        if (! this.validiereDatumPatientenbezogen(value))
          {return;}
        this._sonographieZeitpunkt = value;
        this.HinweisEigenschaftGeaendert();
      }
    }


    /// <summary>
    /// Mittelwert der Intima-Media-Dicke / mm
    /// </summary>
    [DataMember(Name="sono_intim")]
    [AnmerkungenWoerterbucheintrag("wbMillimeterKurz", artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
    [VomBenutzerAenderbar]
    [Woerterbucheintrag("wbIntimaMediaDicke")]
    public double intimaMediaDicke
    {
      // The value is taken as millimetres, as the attached unit label shows. The setter does no
      // range check.
      get {return this._intimaMediaDicke;}
      set 
      {
        this._intimaMediaDicke = value;
        this.HinweisEigenschaftGeaendert();
      }
    }


    /// <summary>
    /// Grad der Stenose rechte A.carotis (Arteria carotis communis) / %
    /// </summary>
    [VomBenutzerAenderbar]
    [DataMember(Name="sono_accre")]
    [AnmerkungenWoerterbucheintrag(new Object[]{"wbArteriaCarotisCommunis"}, new Object[]{"wbZeichenProzent", artAnmerkungWoerterbuchErsetzung.zusammenhaengen})]
    [Woerterbucheintrag("wbStenose", rechtsLinks.rechts, "wbArteriaCarotisCommunisKurz")]
    public int stenoseACCRechts
    {
      // The grade is in percent. The setter does no range check, and zero is also the value after
      // a reset.
      get {return this._stenoseACCRechts;}
      set 
      {
        this._stenoseACCRechts = value;
        this.HinweisEigenschaftGeaendert();
      }
    }

    /// <summary>
    /// Grad der Stenose linke A.carotis (Arteria carotis communis) / %
    /// </summary>
    [VomBenutzerAenderbar]
    [DataMember(Name="sono_accli")]
    [AnmerkungenWoerterbucheintrag(new Object[]{"wbArteriaCarotisCommunis"}, new Object[]{"wbZeichenProzent", artAnmerkungWoerterbuchErsetzung.zusammenhaengen})]
    [Woerterbucheintrag("wbStenose", rechtsLinks.links, "wbArteriaCarotisCommunisKurz")]
    public int stenoseACCLinks
    {
      get {return this._stenoseACCLinks;}
      set 
      {
        this._stenoseACCLinks = value;
        this.HinweisEigenschaftGeaendert();
      }
    }
    
    /// <summary>
    /// Grad der Stenose rechte A.vertebralis / %
    /// </summary>
    [VomBenutzerAenderbar]
    [DataMember(Name="sono_avre")]
    [AnmerkungenWoerterbucheintrag(new Object[]{"wbArteriaVertebralis"}, new Object[]{"wbZeichenProzent", artAnmerkungWoerterbuchErsetzung.zusammenhaengen})]
    [Woerterbucheintrag("wbStenose", rechtsLinks.rechts, "wbArteriaVertebralisKurz")]
    public int stenoseAVRechts
    {
      get {return this._stenoseAVRechts;}
      set 
      {
        this._stenoseAVRechts = value;
        this.HinweisEigenschaftGeaendert();
      }
    }

    /// <summary>
    /// Grad der Stenose linke A.vertebralis / %
    /// </summary>
    [VomBenutzerAenderbar]
    [DataMember(Name="sono_avli")]
    [AnmerkungenWoerterbucheintrag(new Object[]{"wbArteriaVertebralis"}, new Object[]{"wbZeichenProzent", artAnmerkungWoerterbuchErsetzung.zusammenhaengen})]
    [Woerterbucheintrag("wbStenose", rechtsLinks.links, "wbArteriaVertebralisKurz")]
    public int stenoseAVLinks
    {
      get {return this._stenoseAVLinks;}
      set 
      {
        this._stenoseAVLinks = value;
        this.HinweisEigenschaftGeaendert();
      }
    }
    
    /// <summary>
    /// Grad der Stenose rechte A.carotis externa / %
    /// </summary>
    [VomBenutzerAenderbar]
    [DataMember(Name="sono_acere")]
    [AnmerkungenWoerterbucheintrag(new Object[]{"wbArteriaCarotisExterna"}, new Object[]{"wbZeichenProzent", artAnmerkungWoerterbuchErsetzung.zusammenhaengen})]
    [Woerterbucheintrag("wbStenose", rechtsLinks.rechts, "wbArteriaCarotisExternaKurz")]
    public int stenoseACERechts
    {
      get {return this._stenoseACERechts;}
      set 
      {
        this._stenoseACERechts = value;
        this.HinweisEigenschaftGeaendert();
      }
    }

    /// <summary>
    /// Grad der Stenose linke A.carotis externa / %
    /// </summary>
    [VomBenutzerAenderbar]
    [DataMember(Name="sono_aceli")]
    [AnmerkungenWoerterbucheintrag(new Object[]{"wbArteriaCarotisExterna"}, new Object[]{"wbZeichenProzent", artAnmerkungWoerterbuchErsetzung.zusammenhaengen})]
    [Woerterbucheintrag("wbStenose", rechtsLinks.links, "wbArteriaCarotisExternaKurz")]
    public int stenoseACELinks
    {
      get {return this._stenoseACELinks;}
      set 
      {
        this._stenoseACELinks = value;
        this.HinweisEigenschaftGeaendert();
      }
    }
    
    /// <summary>
    /// Grad der Stenose rechte A.carotis interna / %
    /// </summary>
    [VomBenutzerAenderbar]
    [DataMember(Name="sono_acire")]
    [AnmerkungenWoerterbucheintrag(new Object[]{"wbArteriaCarotisInterna"}, new Object[]{"wbZeichenProzent", artAnmerkungWoerterbuchErsetzung.zusammenhaengen})]
    [Woerterbucheintrag("wbStenose", rechtsLinks.rechts, "wbArteriaCarotisInternaKurz")]
    public int stenoseACIRechts
    {
      get {return this._stenoseACIRechts;}
      set 
      {
        this._stenoseACIRechts = value;
        this.HinweisEigenschaftGeaendert();
      }
    }

    /// <summary>
    /// Grad der Stenose linke A.carotis interna / %
    /// </summary>
    [VomBenutzerAenderbar]
    [DataMember(Name="sono_acili")]
    [AnmerkungenWoerterbucheintrag(new Object[]{"wbArteriaCarotisInterna"}, new Object[]{"wbZeichenProzent", artAnmerkungWoerterbuchErsetzung.zusammenhaengen})]
    [Woerterbucheintrag("wbStenose", rechtsLinks.links, "wbArteriaCarotisInternaKurz")]
    public int stenoseACILinks
    {
      get {return this._stenoseACILinks;}
      set 
      {
        this._stenoseACILinks = value;
        this.HinweisEigenschaftGeaendert();
      }
    }
    

    //Abgeleitete Eigenschaften
    [KopierenNichtErlaubt]
    public override bool istVonVerlaufAbhaenging
    {
      // Always true: records of this type belong to a follow-up examination date, not to the
      // patient as a whole.
      get { return true; }
    }

    /// <summary>
    /// Derived values must not be copied along with the data fields.
    /// </summary>
    [KopierenNichtErlaubt]
    public override string xmlAlias
    {
      // Fixed name used when this record appears in XML.
      get {return BEZEICHNUNGXMLALIAS;}
    }

    [KopierenNichtErlaubt]
    public override string bezeichnungTabelle
    {
      // The table name is loaded from the language files once, when the type is initialised.
      get {return _bezeichnungTabelle;}
    }
    #endregion Eigenschaften

    #region Konstruktoren
    /// <summary>
    /// Standard-Konstruktor
    /// </summary>
    public Gehirn()
    {
    }

    /// <summary>
    /// Konstruktor zum Anlegen eines neuen Datensatzes
    /// </summary>
    /// <param name="patNum">Patientennummer</param>
    /// <param name="untersdat">Untersuchungsdatum</param>
    public Gehirn(int patNum, DateTime untersdat)
    {
      //Setzen der Detail-Felder mit der Eigenschaft ohne trailing "_", da die detaillierten Eigenschaften 
      // Prüfungen auf gültige Werte enthalten
      this.patnummer = patNum;
      // Patient number and examination date are set through the properties, so their checks apply
      // to new records.
      this.untersuchungsdatum = untersdat;
    }
    #endregion Konstruktoren

    #region Methoden
    /// <summary>
    /// stellt sicher, dass kein Ereignis auftritt
    /// </summary>
    public void setzeKeineZerebralenEreignisse()
    {
      // Setting Nein through the properties also clears each stored date and precision through the
      // setters.
      this.tia = JaNein.holeOptionNein();
      this.prind = JaNein.holeOptionNein();
      this.insult = JaNein.holeOptionNein();
    }

    /// <summary>
    /// Nützliche Standardwerte, die zur späteren Verarbeitung (z.B. Statistik) unbedingt gültige Werte enthalten müssen
    /// </summary>
    protected override void setzeStandardwerte()
    {
    }


    /// <summary>
    /// Lädt einen Datensatz aus der Datenbank
    /// </summary>
    /// <param name="stamm"><see cref="Stamm"/></param>
    /// <param name="datum">Datum des Befunds</param>
    /// <param name="signatur">Signatur des Programms</param>
    /// <returns>ein (mit Betätigung OK aus Objekt-Datenbank gefüllter) Datensatz-Behälter</returns>
    public static Gehirn ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
    {
      // Loading, existence check, saving and date change all go through the shared generic
      // container, typed to GehirnListe and Gehirn.
      return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<GehirnListe, Gehirn>(stamm, datum, signatur);
    }


    /// <summary>
    /// prüft, ob der Datensatz vorhanden ist
    /// </summary>
    /// <param name="patNum">Patient, für den der Datensatz zu untersuchen ist</param>
    /// <param name="datum">Datum, für den der Datensatz zu untersuchen ist</param>
    /// <returns>true, wenn der Datensatz vorhanden ist, sonst false</returns>
    public static bool istDatensatzVorhanden(int patNum, DateTime datum)
    {
      // Looks up the record by patient number and examination date.
      return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<GehirnListe, Gehirn>(patNum, datum);
    }


    /// <summary>
    /// speichert einen Datensatz in der Datenbank
    /// </summary>
    /// <param name="datensatz">zu speichernder Datensatz</param>
    public static void speichereDatensatz(Gehirn datensatz)
    {
      // Saves the whole record through the shared container. No field checks are done here.
      DatenbehaelterUntersuchungsdaten.speichereDatensatz<GehirnListe, Gehirn>(datensatz);
    }


    /// <summary>
    ///  ändert das Untersuchungsdatum eines Datensatzes (inkl. System-Felder) 
    /// </summary>
    /// <param name="datensatz">Der zu ändernde Datensatz</param>
    public static void aendereUntersuchungsdatum(Gehirn datensatz)
    {
      // Changes the examination date of an existing record, including its system fields.
      DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<GehirnListe, Gehirn>(datensatz);
    }
    #endregion Methoden

    #region Konstante
    /// <summary>
    /// Read from the language files at type initialisation. A missing entry shows up here for all
    /// instances.
    /// </summary>
    public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblGehirn");
    public static string ProzedurDatenLaden = "datenzugriff";

    #endregion Konstante
  }
}
