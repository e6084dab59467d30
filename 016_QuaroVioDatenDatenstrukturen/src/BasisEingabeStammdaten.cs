/*
 * Gives master-data entry classes date and diabetes-type checks that are driven by attributes on
 * their own properties. Overloads accept DateTime?, FuzzyDatum and lazy wrapper types, unwrap the
 * wrappers with .Wert, let unchanged or null values pass, and end in validiereDatum.
 * validiereDatum orders the dated properties by their ValidierungDatumAttribute ranges and
 * compares the new date against them. Every validating method returns true while
 * validierungErlaubt is false, and LeereWerteDatumsfelder turns that flag off while it nulls
 * fields. A second group finds dependent date fields that hold a value, asks the user whether to
 * clear them, and clears them on Yes.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Stammdaten;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Konstanten;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen
{
  [DataContract]
  public abstract class BasisEingabeStammdaten : BasisEingabe
  {
    #region Attribute

    /// <summary>
    /// When true, both PruefeFelderLeeren…Gewuenscht methods skip the question and report consent.
    /// </summary>
    private bool _sollNachfrageUnterbundenWerden;

    #endregion

    #region Properties

    /// <summary>
    /// Diese Eigenschaft bestimmt, ob eine etwaige Validierungsnachfrage unterbunden werden soll
    /// </summary>
    public bool SollNachfrageUnterbundenWerden
    {
      get { return _sollNachfrageUnterbundenWerden; }
      set
      {
        _sollNachfrageUnterbundenWerden = value;
        HinweisEigenschaftGeaendert("SollNachfrageUnterbundenWerden");
      }
    }

    #endregion

    #region Abstracts und Virtuals

    protected abstract QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.artStammdaten _artStammdaten { get; }

    /// <summary>
    /// Stellt die Struktur für Stammdaten zusammen.
    /// </summary>
    /// <returns>befüllte Struktur für Stammdaten</returns>
    public abstract struktStammdaten erstelleStrukturStammdaten();

    /// <summary>
    /// Bezeichnet das Datum nach dem sich die Geschlechtsbezeichnungen im Hinweis richten
    /// </summary>
    /// <returns>die Bezeichnung für den Hinweis</returns>
    public abstract string ErmittleBezeichnungDiabetesdatum();

    #endregion

    #region Methoden

    #region Wrapper, die mit dem tats. Wert des Geschlechts und nicht mit der Faulenklasse arbeiten

    /// <summary>
    /// For DateTime? values, Equals is true when both are null or both hold the same date. Only a
    /// changed, non-null birth date reaches the single-date check.
    /// </summary>
    protected bool validiereGeburtsdatum(DateTime? datumDavor, DateTime? datumGeburt, GeschlechtFaul geschl)
    {
      if (datumDavor.Equals(datumGeburt))
      {
        return true;
      }

      if (datumGeburt == null)
      {
        return true;
      }
      return validiereGeburtsdatum(datumGeburt, geschl);
    }

    protected bool validiereGeburtsdatum(DateTime? datumDavor, DateTime? datumGeburt, Geschlecht geschl)
    {
      if (datumDavor.Equals(datumGeburt))
      {
        return true;
      }

      if (datumGeburt == null)
      {
        return true;
      }
      return validiereGeburtsdatum(datumGeburt, geschl);
    }

    /// <summary>
    /// The lazy value is unwrapped with .Wert only after the validierungErlaubt check.
    /// </summary>
    protected bool validiereGeburtsdatum(FuzzyDatum datumDavor, FuzzyDatum datumGeburt, GeschlechtFaul geschl)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      return validiereGeburtsdatum(datumDavor, datumGeburt, geschl.Wert);
    }



    protected bool validiereGeburtsdatum(FuzzyDatum datumDavor, FuzzyDatum datumGeburt, Geschlecht geschl)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      // Only a changed, non-null value is validated, so a first entry of a fuzzy birth date is
      // checked as well.
      if (datumGeburt == null || (datumDavor != null && datumDavor.Equals(datumGeburt)))
      {
        return true;
      }
      return validiereGeburtsdatum(datumGeburt, geschl);
    }

    protected bool validiereGeburtsdatum(FuzzyDatum datumGeburt, Geschlecht geschl)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      // The cast converts the minimum into a FuzzyDatum so that FuzzyDatum's comparison applies. A
      // birth date on or before the minimum prompts here, while the DateTime? overload below
      // prompts only for dates strictly before it.
      if ((FuzzyDatum)Sonstige.DATUMMINIMUMGEBURT >= datumGeburt)
      {
        Geschlecht.holeEnumWert(geschl);
        // The subclass builds the structure, and it supplies the sex-dependent wording inserted
        // into the question.
        struktStammdaten stru = erstelleStrukturStammdaten();
        string geschlechtsbezeichnung = stru.holeZeichenketteGeschlechtsabhaengig(false);
        MessageBoxResult ret = MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungGeburtsdatum", geschlechtsbezeichnung, Umrechner.DateTimeNullableToString(datumGeburt.datum)));
        // Any answer other than Yes rejects the date. After Yes, the date still goes through
        // validiereDatum with datumsfelder value 0.
        if (!ret.Equals(MessageBoxResult.Yes))
        {
          return false;
        }
      }

      return validiereDatum(datumGeburt, 0);
    }

    #endregion

    protected bool validiereGeburtsdatum(FuzzyDatum datumGeburt, GeschlechtFaul geschl)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      return validiereGeburtsdatum(datumGeburt, geschl.Wert);
    }

    protected bool validiereGeburtsdatum(DateTime? datumGeburt, Geschlecht geschl)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      // A null date compares false in this lifted comparison, so it never triggers the prompt.
      if (datumGeburt < Sonstige.DATUMMINIMUMGEBURT)
      {
        Geschlecht.holeEnumWert(geschl);
        struktStammdaten stru = erstelleStrukturStammdaten();
        string geschlechtsbezeichnung = stru.holeZeichenketteGeschlechtsabhaengig(false);
        MessageBoxResult ret = MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungGeburtsdatum", geschlechtsbezeichnung, Umrechner.datetimeNullableToDatetime(datumGeburt).ToShortDateString()));

        if (!ret.Equals(MessageBoxResult.Yes))
        {
          return false;
        }
      }

      return validiereDatum(datumGeburt, 0);
    }

    protected bool validiereGeburtsdatum(DateTime? datumGeburt, GeschlechtFaul geschl)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      return validiereGeburtsdatum(datumGeburt, geschl.Wert);
    }

    /// <summary>
    /// The FuzzyDatum conversion lets both date kinds share one ordering check.
    /// </summary>
    protected bool validiereDatum(DateTime? datumValidierung, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.datumsfelder datumsfeld)
    {
      return validiereDatum((FuzzyDatum)datumValidierung, datumsfeld);
    }

    /// <summary>
    /// For each property whose ValidierungDatumAttribute names this datumsfeld, the method first
    /// rejects a future date. It then requires that dates of properties ordered before it are not
    /// later than the new date, and that dates ordered after it are not earlier.
    /// </summary>
    protected bool validiereDatum(FuzzyDatum datumValidierung, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.datumsfelder datumsfeld)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      if (datumValidierung == null)
      {
        return true;
      }

      string WbVonDatumAbhaengig = string.Empty;
      try
      {
        // Properties are matched by the datumsfeld of their attribute, not by name, so several
        // properties may share one field.
        IEnumerable<PropertyInfo> lst = GetType().GetProperties().Where<PropertyInfo>(eig => Attribute.IsDefined(eig, typeof(ValidierungDatumAttribute)) && ((ValidierungDatumAttribute)Attribute.GetCustomAttribute(eig, typeof(ValidierungDatumAttribute))).datumsfeld.Equals(datumsfeld));
        foreach (PropertyInfo pr in lst)
        {
          //pruefe Datenzukunft
          double reihenfolge = -1;
          double reihenfolgeEnde = -1;

          ValidierungDatumAttribute valFrage = pr.GetCustomAttribute<ValidierungDatumAttribute>(true);
          if (valFrage != null)
          {
            reihenfolge = valFrage.reihenfolge;
            reihenfolgeEnde = valFrage.reihenfolgeEnde;
          }

          // The label of the checked field is used both in the future-date warning and in both
          // ordering warnings.
          WbVonDatumAbhaengig = ladeWoerterbucheintragDatum(pr);
          if (!datumValidierung.validiereDatumZukunft(WbVonDatumAbhaengig))
          {
            return false;
          }

          // alle Datumsfelder vor diesem prüfen
          IEnumerable<PropertyInfo> lstDatum = GetType().GetProperties().Where<PropertyInfo>(eig => Attribute.IsDefined(eig, typeof(ValidierungDatumAttribute)) && ((ValidierungDatumAttribute)Attribute.GetCustomAttribute(eig, typeof(ValidierungDatumAttribute))).reihenfolgeEnde < reihenfolge);
          foreach (PropertyInfo prEig in lstDatum)
          {
            string WbDatumDavor = ladeWoerterbucheintragDatum(prEig);

            // The other property's current value is read back as a FuzzyDatum, and
            // FuzzyDatum.vergleicheDatum decides and shows the warning itself.
            FuzzyDatum fuzzyDavon = FuzzyDatum.parseDatum(prEig, this);
            if (!FuzzyDatum.vergleicheDatum(fuzzyDavon, datumValidierung, "wbMeldungDatumVorDatum", WbVonDatumAbhaengig, WbDatumDavor))
            {
              return false;
            }
          }

          // alle Datumsfelder nach dessen Ende prüfen
          lstDatum = GetType().GetProperties().Where<PropertyInfo>(eig => Attribute.IsDefined(eig, typeof(ValidierungDatumAttribute)) && ((ValidierungDatumAttribute)Attribute.GetCustomAttribute(eig, typeof(ValidierungDatumAttribute))).reihenfolge > reihenfolgeEnde);
          foreach (PropertyInfo prEig in lstDatum)
          {
            string WbDatumDanach = ladeWoerterbucheintragDatum(prEig);
            FuzzyDatum fuzzyDanach = FuzzyDatum.parseDatum(prEig, this);

            if (!FuzzyDatum.vergleicheDatum(datumValidierung, fuzzyDanach, "wbMeldungDatumVorDatum", WbDatumDanach, WbVonDatumAbhaengig))
            {
              return false;
            }
          }


        } // end foreach
      }
      catch (Exception ex)
      {
        Fehlermeldungen.meldungNormal(ex);
      }
      return true;
    }

    /// <summary>
    /// A null previous value counts as a change, so the first entry of a date is validated.
    /// </summary>
    protected bool validiereDatum(FuzzyDatum datumdavor, FuzzyDatum datumValidierung, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.datumsfelder datumsfeld)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      if (datumValidierung == null)
      {
        return true;
      }

      if (datumdavor != null && datumdavor.Equals(datumValidierung))
      {
        return true;
      }

      return validiereDatum(datumValidierung, datumsfeld);
    }

    protected bool validiereDatum(DateTime? datumDavor, DateTime? datumValidierung, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.datumsfelder datumsfeld)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      // This comparison runs before the null check, so clearing a date that was already null also
      // passes here.
      if (datumDavor.Equals(datumValidierung))
      {
        return true;
      }

      if (datumValidierung == null)
      {
        return true;
      }

      return validiereDatum(datumValidierung, datumsfeld);
    }

    protected bool validiereDiabetestyp(bool ausgabeMeldung, DiabTyp diaTyp, Geschlecht geschlecht)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      if (!validiereGeschlechtDiabetestyp(ausgabeMeldung, diaTyp, geschlecht))
      {
        return false;
      }

      // Key 5 is handled by the sex check above. Keys 6, 7 and 8 are refused outright, and the
      // warning appears only when ausgabeMeldung is true.
      int schluessel = AuswahlOption.holeAuswahlOptionSchluessel(diaTyp);
      if ((schluessel == 6) || (schluessel == 7) || (schluessel == 8))
      {
        if (ausgabeMeldung)
        {
          MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDiabetestypAlt"), SprachDateien.ladeZeichenKetten("wbDiabetestyp"));
        }
        return false;
      }
      return true;
    }
    protected bool validiereDiabetestyp(bool ausgabeMeldung, DiabetesTypFaul diabetesTyp, GeschlechtFaul geschlecht)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      return validiereDiabetestyp(ausgabeMeldung, diabetesTyp.Wert, geschlecht.Wert);
    }

    /// <summary>
    /// Adds the validierungErlaubt gate to the static check, which itself ignores that flag and
    /// needs no instance.
    /// </summary>
    protected bool validiereGeschlechtDiabetestyp(bool ausgabeMeldung, DiabTyp diaTyp, Geschlecht geschl)
    {
      if (!validierungErlaubt)
      {
        return true;
      }

      return ValidiereGeschlechtDiabetestyp(ausgabeMeldung, diaTyp, geschl);
    }

    /// <summary>
    /// Returns the label for a date property. It invokes the public parameterless method named in
    /// MethodeWoerterbucheintrag and takes its string. If no method is named, the call throws
    /// (reported, not rethrown) or it returns empty, the dictionary entry for the attribute's
    /// datumsfeld is used instead. Without the attribute the result is empty.
    /// </summary>
    private string ladeWoerterbucheintragDatum(PropertyInfo eigenschaft)
    {
      string wbVonDatumAbhaengig = string.Empty;
      ValidierungDatumAttribute valFrage = eigenschaft.GetCustomAttribute<ValidierungDatumAttribute>(true);

      if (valFrage != null)
      {
        string methodenname = valFrage.MethodeWoerterbucheintrag;

        if (!string.IsNullOrEmpty(methodenname))
        {
          MethodInfo meth = this.GetType().GetMethod(methodenname);
          try
          {
            wbVonDatumAbhaengig = (string)(meth.Invoke(this, null));
          }
          catch (Exception ex)
          {
            Fehlermeldungen.meldungNormal(ex, methodenname);
          }
        }

        if (string.IsNullOrEmpty(wbVonDatumAbhaengig))
        {
          wbVonDatumAbhaengig = SprachDateien.ladeWoerterbuchEintragAusEnum(valFrage.datumsfeld);
        }
      }

      return wbVonDatumAbhaengig;
    }

    /// <summary>
    /// A FuzzyDatum counts as filled only when it exists and holds a date.
    /// </summary>
    protected bool istFuzzyDatumBefuellt(FuzzyDatum fuzzyDatum)
    {
      if (fuzzyDatum != null)
      {
        return fuzzyDatum.datum != null;
      }
      return false;
    }

    /// <summary>
    /// Every property marked with FuzzyDatumAttribute for this datumsfeld is set to "D" when a date
    /// is given, and to the empty string otherwise.
    /// </summary>
    protected void setzeFuzzy(DateTime? datum, QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.datumsfelder datumsfeld)
    {
      IEnumerable<PropertyInfo> lst = GetType().GetProperties().Where<PropertyInfo>(eig => Attribute.IsDefined(eig, typeof(FuzzyDatumAttribute)) && ((FuzzyDatumAttribute)Attribute.GetCustomAttribute(eig, typeof(FuzzyDatumAttribute))).datumsfelder.Equals(datumsfeld));
      foreach (PropertyInfo pr in lst)
      {
        #region Determinierung des FUZZY
        if (datum != null)
          pr.SetValue(this, "D");
        else
          pr.SetValue(this, "");
        #endregion
      }
    }
    #region abhängige Felder leeren: Datum in Felder leeren

    protected System.Windows.MessageBoxResult StelleFrageLoeschenGeburtsdatum(List<string> lstFeldbeschriftungen)
    {
      return StelleFrageFelderLeeren(lstFeldbeschriftungen, "wbMeldungDatenLoeschenGeburt", "wbMeldungFrageLoeschenGeburtsdatum", "wbGeburtsdatum");
    }
    protected System.Windows.MessageBoxResult StelleFrageFelderLeerenDiabetes(List<string> lstFeldbeschriftungen)
    {
      return StelleFrageFelderLeeren(lstFeldbeschriftungen, "wbMeldungDatenLoeschenManifestion", "wbMeldungFrageLoeschenManifestationsdatum", "wbManifestation");
    }

    /// <summary>
    /// Example: labels A and B produce "intro\r\n - A\r\n - B\r\n\r\nquestion", one dash-prefixed
    /// line per label between the message and the question.
    /// </summary>
    private System.Windows.MessageBoxResult StelleFrageFelderLeeren(List<string> lstFeldbeschriftungen, string wbMeldung, string wbFrage, string wbUeberschrift)
    {
      string zeilenumbruch = "\r\n - ";
      string listeeneinträge = String.Join(zeilenumbruch, lstFeldbeschriftungen);
      string meldung = SprachDateien.ladeZeichenKetten(wbMeldung) + zeilenumbruch + listeeneinträge + "\r\n\r\n" + SprachDateien.ladeZeichenKetten(wbFrage);
      return StelleFrageMitWarnung(meldung, SprachDateien.ladeZeichenKetten(wbUeberschrift));
    }

    protected MessageBoxResult StelleFrageMitWarnung(string meldung, string ueberschrift)
    {
      return MeldungFrage.meldungFrage(meldung, ueberschrift, MessageBoxImage.Exclamation);
    }

    /// <summary>
    /// Returns one entry per filled property, in input order. Each entry is the WoerterbuchEintrag
    /// of its AttributTyp attribute, or an empty string when the property lacks that attribute.
    /// </summary>
    protected List<string> HoleListeBeschriftungenDatumVonDatumAbhaengig<AttributTyp>(List<PropertyInfo> lstEigenschaften)
      where AttributTyp : DatumVonDatumAbhaengigBasis
    {

      List<string> lstBeschriftungen = new List<string>();

      foreach (PropertyInfo pInfo in HoleListeBefuellteEigenschaften(lstEigenschaften))
      {
        string beschriftung = string.Empty;

        DatumVonDatumAbhaengigBasis datumGeburtsdatumAbhaengig = (DatumVonDatumAbhaengigBasis)Attribute.GetCustomAttribute(pInfo, typeof(AttributTyp));
        if (datumGeburtsdatumAbhaengig != null)
        {
          beschriftung = datumGeburtsdatumAbhaengig.WoerterbuchEintrag;
        }
        lstBeschriftungen.Add(beschriftung);
      }
      return lstBeschriftungen;
    }

    /// <summary>
    /// Keeps properties holding a FuzzyDatum with a date or holding a DateTime. A DateTime? with a
    /// value boxes to DateTime and counts, while a null value boxes to null and never counts.
    /// </summary>
    protected List<PropertyInfo> HoleListeBefuellteEigenschaften(List<PropertyInfo> lstEigenschaften)
    {
      List<PropertyInfo> lstBefuellt = new List<PropertyInfo>();
      foreach (PropertyInfo pInfo in lstEigenschaften)
      {

        object wert = pInfo.GetValue(this);
        DateTime? datum = null;

        if (wert is FuzzyDatum fuzzy)
        {
          datum = fuzzy?.datum; //nullable!
        }
        else if (wert is DateTime)
        {
          DateTime? datumHelp = (DateTime)wert;
          datum = datumHelp;
        }
        if (datum != null)
        {
          lstBefuellt.Add(pInfo);
        }
      }
      return lstBefuellt;
    }

    /// <summary>
    /// Returns true without asking when validation is off or the question is suppressed. Otherwise
    /// only a Yes answer to the list of filled dependent fields permits clearing.
    /// </summary>
    protected bool PruefeFelderLeerenGeburtsdatumGewuenscht(List<PropertyInfo> lstEigenschaften)
    {
      if (!validierungErlaubt || SollNachfrageUnterbundenWerden)
      {
        return true;
      }

      return StelleFrageLoeschenGeburtsdatum(HoleListeBeschriftungenDatumVonDatumAbhaengig<DatumVonGeburtsdatumAbhaengig>(lstEigenschaften)).Equals(MessageBoxResult.Yes);
    }

    protected bool PruefeFelderLeerenDiabetesGewuenscht(List<PropertyInfo> lstEigenschaften)
    {
      if (!validierungErlaubt || SollNachfrageUnterbundenWerden)
      {
        return true;
      }

      return StelleFrageFelderLeerenDiabetes(HoleListeBeschriftungenDatumVonDatumAbhaengig<DatumVonManifestationsdatumAbhaengig>(lstEigenschaften)).Equals(MessageBoxResult.Yes);
    }
    protected List<PropertyInfo> HoleListeEigenschaftenVonGeburtsdatumAbhaengig()
    {
      return HoleEigenschaftenAttribut(typeof(DatumVonGeburtsdatumAbhaengig));
    }

    protected bool pruefeMindestens1EigenschaftBefuellt(List<PropertyInfo> lstEigenschaften)
    {
      return HoleListeBefuellteEigenschaften(lstEigenschaften).Count > 0;
    }

    /// <summary>
    /// Turns validierungErlaubt off while setting each listed property to null, so every validation
    /// in this class passes during the clearing. If the flag is already off, nothing is cleared.
    /// </summary>
    protected void LeereWerteDatumsfelder(List<PropertyInfo> lstNamenEigenschaften)
    {
      if (!validierungErlaubt)
      { return; }
      validierungErlaubt = false;

      foreach (PropertyInfo pInfo in lstNamenEigenschaften)
      {
        pInfo.SetValue(this, null);
      }

      validierungErlaubt = true;
    }
    #endregion

    /// <summary>
    /// True only when the old value held a date and the new one does not.
    /// </summary>
    protected bool WurdeFeldGeleert(FuzzyDatum fuzzyDatumAlt, FuzzyDatum fuzzyDatumNeu)
    {
      return istFuzzyDatumBefuellt(fuzzyDatumAlt) && !istFuzzyDatumBefuellt(fuzzyDatumNeu);
    }

    /// <summary>
    /// Returns true when no dependent field holds a date, or when clearing was allowed and done. It
    /// returns false when the user declined, and the fields keep their values.
    /// </summary>
    protected bool PruefeLeerenWerteGeburtsdatumNotwendigUndLeeren()
    {
      bool ret = true;
      List<PropertyInfo> lstEigenschaften = HoleListeEigenschaftenVonGeburtsdatumAbhaengig();
      if (pruefeMindestens1EigenschaftBefuellt(lstEigenschaften))
      {
        if (PruefeFelderLeerenGeburtsdatumGewuenscht(lstEigenschaften))
        {
          LeereWerteDatumsfelder(lstEigenschaften);
        }
        else
        {
          ret = false;
        }
      }
      return ret;
    }

    #endregion

    #region statische Methoden

    /// <summary>
    /// A blank biological sex or unbekannt passes. For any other value, key 5 is refused. The
    /// male-specific message is used when the stored value is maennlich, and the general one
    /// otherwise.
    /// </summary>
    public static bool ValidiereGeschlechtDiabetestyp(bool ausgabeMeldung, DiabTyp diaTyp, Geschlecht geschl)
    {
      string strGeschl = Geschlecht.holeBiologischesGeschlecht(geschl);
      if (!string.IsNullOrWhiteSpace(strGeschl))
      {
        if (!strGeschl.Equals(QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.geschlecht.unbekannt.ToString()))
        {
          int schluessel = AuswahlOption.holeAuswahlOptionSchluessel(diaTyp);
          if (schluessel.Equals(5))
          {
            // Gestationsdiabetes
            string wbSchluessel = "wbMeldungGestationsdiabetesNichtMoeglich";
            if (AuswahlOption.holeAuswahlSpeicherWert(geschl).Equals(QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten.geschlecht.maennlich.ToString()))
            {
              wbSchluessel = "wbMeldungGestationsdiabetesMaennlich";
            }
            if (ausgabeMeldung)
            {
              MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten(wbSchluessel), SprachDateien.ladeZeichenKetten("wbDiabetestyp"));
            }
            return false;
          }
        }
      }
      return true;
    }
    #endregion

  }
}
