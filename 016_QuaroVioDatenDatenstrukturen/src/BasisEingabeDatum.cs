/*
 * Extends BasisEingabe with a stored original date, two flags that announce their changes, a
 * lookup that returns a named property's value as an AuswahlOption, and static date comparisons.
 * vergleicheDatum lets a pair pass when either side is null or the first is not later than the
 * second. Otherwise it shows a warning built from a dictionary key and returns false.
 * validierungDatumZukunft applies the same comparison against the current time.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen
{
  [DataContract]
  public class BasisEingabeDatum : BasisEingabe
  {
    #region Attribute

    /// <summary>
    /// Unlike the two flags below, setting datumOriginal raises no change notice.
    /// </summary>
    private DateTime _datumOriginal;
    private bool _datenGeladen;
    private bool _datenInDatenbank;

    #endregion

    #region Properties

    public DateTime datumOriginal
    {
      get { return _datumOriginal; }
      set { _datumOriginal = value; }
    }

    public bool datenGeladen
    {
      get { return _datenGeladen; }
      set
      {
        _datenGeladen = value;
        HinweisEigenschaftGeaendert("datenGeladen");
      }
    }

    public bool datenInDatenbank
    {
      get { return _datenInDatenbank; }
      set
      {
        _datenInDatenbank = value;
        HinweisEigenschaftGeaendert("datenInDatenbank");
      }
    }

    #endregion

    #region Konstruktoren

    public BasisEingabeDatum()
    {
    }

    #endregion

    /// <summary>
    /// Holt das Objekt als AuswahlOption anhand eines Property
    /// </summary>
    /// <param name="bez">Schluessel des Property</param>
    /// <returns>gefundene Auswahloption</returns>
    public AuswahlOption holeObjekt(string bez)
    {
      AuswahlOption auwaRet = null;
      // The property is looked up by its exact public name. An unknown name, a null value or a
      // value that is not an AuswahlOption all yield null.
      PropertyInfo pruef = this.GetType().GetProperty(bez);
      if (pruef != null)
      {
        object gefunden = pruef.GetValue(this, null);
        if (gefunden is AuswahlOption element)
        {
          auwaRet = element;
        }
      }
      return auwaRet;
    }

    #region Datumsvalidierung

    protected static bool validierungDatumZukunft(DateTime? datum, string woerterbuchschluessel)
    {
      // Example: a date one day after now fails, and the warning uses wbMeldungDatumZukunft with
      // the given key passed as its replacement argument.
      return vergleicheDatum(datum, DateTime.Now, "wbMeldungDatumZukunft", woerterbuchschluessel);
    }

    protected static bool vergleicheDatum(DateTime? datumKleiner, DateTime? datumGroesser, string wbEintrag, params object[] woerterbucheintrag)
    {
      if (datumKleiner == null || datumGroesser == null)
      {
        // Both arguments are nullable, so a null on either side makes the comparison pass here.
        return true;  // einer leer, weitere Prüfung wird übergeben
      }

      if (datumKleiner <= datumGroesser)
      {
        return true;
      }
      QuaroVio.Allgemein.Funktionen.Meldungen.MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbEintrag, woerterbucheintrag), SprachDateien.ladeZeichenKetten("wbMeldungEingabeFalsch"));
      return false;
    }

    #endregion
  }
}
