/*
 * Defines a base class for insulin kinds with a long name, an analog flag and a DPV field, plus
 * static checks on these that accept null. Two subclasses read their entries from separate XML
 * option files, Insulintherapie.InsulinTypKlar and Insulintherapie.InsulinTypVerzoegert, and use
 * the same contract name as the base. Each subclass can load the whole list, look up one entry by
 * stored value, and load the empty entry marked "---". Each can also turn an entry that may be
 * null back into a stored value, with that marker as the fallback.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie
{
  [DataContract(Namespace = "", Name = "optionInsulin")]
  public class InsulinTyp : AuswahlOption
  {


    /// <summary>
    /// Stored value of the empty entry. istLeer, IstBefuelltUndDPVFeld and InsulinTypKlar compare
    /// against it or fall back to it.
    /// </summary>
    protected const string SPEICHERWERTLEERINSULINART = "---";

    #region odentliche Eigenschaften
    /// <summary>
    /// Hides the base property with new so it can have its own DataMember name and order and raise
    /// a change notification. The value itself stays in the base property.
    /// </summary>
    [DataMember(Order = 7, Name = "bezlang")]
    public new string bezeichnungLang
    {
      get { return base.bezeichnungLang; }
      set
      {
        base.bezeichnungLang = value;
        HinweisEigenschaftGeaendert("bezeichnungLang");
      }
    }

    [DataMember(Order = 8, Name = "analog")]
    public bool analog
    {
      get { return _analog; }
      set
      {
        _analog = value;
        HinweisEigenschaftGeaendert("analog");
      }
    }
    private bool _analog;

    [DataMember(Order = 9, Name = "dpvfeld")]
    public string DPVFeld
    {
      get { return _dpvfeld; }
      set
      {
        _dpvfeld = value;
        HinweisEigenschaftGeaendert("DPVFeld");
      }
    }
    private string _dpvfeld;

    #endregion

    #region Prüfmethoden
    /// <summary>
    /// Both checks return false for null, so a missing type counts as neither analog nor
    /// non-analog.
    /// </summary>
    public static bool istAnalog(InsulinTyp instyp)
    {
      return instyp != null && instyp.analog;
    }

    public static bool istKeinAnalog(InsulinTyp instyp)
    {
      return instyp != null && !instyp.analog;
    }
    /// <summary>
    /// Null and the "---" entry both count as empty.
    /// </summary>
    public static bool istLeer(InsulinTyp instyp)
    {
      return instyp == null || instyp.speicherWert == SPEICHERWERTLEERINSULINART;
    }

    /// <summary>
    /// Returns true only when pruefeObWertEingegeben accepts the option against the empty marker
    /// and DPVFeld is neither null nor empty.
    /// </summary>
    public static bool IstBefuelltUndDPVFeld(InsulinTyp insulinTyp)
    {
      bool ergebnis = false;
      if (pruefeObWertEingegeben(insulinTyp, SPEICHERWERTLEERINSULINART))
      {
        if (!string.IsNullOrEmpty(insulinTyp.DPVFeld))
        {
          ergebnis = true;
        }
      }
      return ergebnis;
    }


    #endregion
  }

  /// <summary>
  /// Uses the same contract name, optionInsulin, as the base and the other subclass. What separates
  /// them is the file each loader reads, not the XML element name.
  /// </summary>
  [DataContract(Namespace = "", Name = "optionInsulin")]
  public class InsulinTypKlar : InsulinTyp
  {
    public const string SPEICHERWERTLYSPRO = "LyP";
    public const string SPEICHERWERTASPART = "ASP";
    public const string SPEICHERWERTNORMAL = "Alt";

    public static InsulinTypKlarListe ladeListe()
    {
      DatenbehaelterXml<InsulinTypKlarListe, InsulinTypKlar> daten = new DatenbehaelterXml<InsulinTypKlarListe, InsulinTypKlar>()
      {
        xmlDatei = "Insulintherapie.InsulinTypKlar"
      };
      return daten.ladeListe();

    }
    public static InsulinTypKlar ladeInsulinTyp(string speicherWert)
    {
      DatenbehaelterXml<InsulinTypKlarListe, InsulinTypKlar> daten = new DatenbehaelterXml<InsulinTypKlarListe, InsulinTypKlar>()
      {
        predictorElement = delegate (InsulinTypKlar x)
        {
          return (x.speicherWert == speicherWert);
        },
        xmlDatei = "Insulintherapie.InsulinTypKlar"
      };
      return daten.ladeDatensatz();
    }

    /// <summary>
    /// Builds the same query on the same file as ladeInsulinTyp, so both return the same entry.
    /// </summary>
    public static InsulinTypKlar holeOption(string speicherWert)
    {
      DatenbehaelterXml<InsulinTypKlarListe, InsulinTypKlar> daten = new DatenbehaelterXml<InsulinTypKlarListe, InsulinTypKlar>()
      {
        predictorElement = delegate (InsulinTypKlar x)
        {
          return (x.speicherWert == speicherWert);
        },
        xmlDatei = "Insulintherapie.InsulinTypKlar"
      };
      return daten.ladeDatensatz();
    }

    /// <summary>
    /// Returns the entry of InsulinTypKlar whose stored value is the empty marker.
    /// </summary>
    public static InsulinTypKlar ladeInsulinTypLeer()
    {
      return ladeInsulinTyp(SPEICHERWERTLEERINSULINART);
    }

    /// <summary>
    /// Works as the reverse of ladeInsulinTyp. Null maps back to the empty marker, so that value
    /// can be stored and later reloaded as the empty entry.
    /// </summary>
    public static string holeSpeicherWert(InsulinTypKlar instypklar)
    {
      if (instypklar != null)
      {
        return instypklar.speicherWert;
      }
      return SPEICHERWERTLEERINSULINART;
    }
  }

  [CollectionDataContract(Namespace = "", Name = "optionenInsulin")]
  public class InsulinTypKlarListe : List<InsulinTypKlar>
  {
  }

  [DataContract(Namespace = "", Name = "optionInsulin")]
  public class InsulinTypVerzoegert : InsulinTyp
  {
    /// <summary>
    /// Has the same text as the base's protected marker but is public. ladeInsulinTypLeer and
    /// holeSpeicherWert in this class use this constant.
    /// </summary>
    public const string SPEICHERWERTLEER = "---";
    public const string SPEICHERWERTNPH = "NPH";
    public static InsulinTypVerzoegertListe ladeListe()
    {
      DatenbehaelterXml<InsulinTypVerzoegertListe, InsulinTypVerzoegert> daten = new DatenbehaelterXml<InsulinTypVerzoegertListe, InsulinTypVerzoegert>()
      {
        xmlDatei = "Insulintherapie.InsulinTypVerzoegert"
      };
      return daten.ladeListe();
    }
    public static InsulinTypVerzoegert ladeInsulinTyp(string speicherWert)
    {
      DatenbehaelterXml<InsulinTypVerzoegertListe, InsulinTypVerzoegert> daten = new DatenbehaelterXml<InsulinTypVerzoegertListe, InsulinTypVerzoegert>()
      {
        predictorElement = delegate (InsulinTypVerzoegert x)
        {
          return (x.speicherWert == speicherWert);
        },
        xmlDatei = "Insulintherapie.InsulinTypVerzoegert"
      };
      return daten.ladeDatensatz();
    }
    /// <summary>
    /// Builds the same query on the same file as ladeInsulinTyp, so both return the same entry.
    /// </summary>
    public static InsulinTypVerzoegert holeOption(string speicherWert)
    {
      DatenbehaelterXml<InsulinTypVerzoegertListe, InsulinTypVerzoegert> daten = new DatenbehaelterXml<InsulinTypVerzoegertListe, InsulinTypVerzoegert>()
      {
        predictorElement = delegate (InsulinTypVerzoegert x)
        {
          return (x.speicherWert == speicherWert);
        },
        xmlDatei = "Insulintherapie.InsulinTypVerzoegert"
      };
      return daten.ladeDatensatz();
    }



    public static InsulinTypVerzoegert ladeInsulinTypLeer()
    {
      return ladeInsulinTyp(SPEICHERWERTLEER);
    }

    public static string holeSpeicherWert(InsulinTypVerzoegert instypverz)
    {
      if (instypverz != null)
      {
        return instypverz.speicherWert;
      }
      return SPEICHERWERTLEER;
    }
  }
  [CollectionDataContract(Namespace = "", Name = "optionenInsulin")]
  public class InsulinTypVerzoegertListe : List<InsulinTypVerzoegert>
  {
  }

}
