/*
 * Labels a field with a caption and one or more report file names. The caption is looked up
 * through SprachDateien.ladeZeichenKetten when the attribute is built, and the constructors differ
 * only in how many dictionary entries and files they take.
 */
using QuaroVio.Allgemein.Funktionen;
using System;
using System.Collections.Generic;

namespace QuaroVio.Allgemein.AttributKlassen
{
  /// <summary>
  /// Only the target is given, so the default of one instance per field applies.
  /// </summary>
  [AttributeUsage(AttributeTargets.Field)]
  public class VordruckStammdatenAuswahlAttribute : Attribute
  {
    private string _beschriftung;
    public string Beschriftung
    {
      get => _beschriftung;
      set => _beschriftung = value;
    }

    /// <summary>
    /// Created here so that every constructor can Add to it directly.
    /// </summary>
    List<string> _lstBerichtsdateien = new List<string>();
    public List<string> lstBerichtsdateien
    {
      get => _lstBerichtsdateien;
      set => _lstBerichtsdateien = value;
    }

    public VordruckStammdatenAuswahlAttribute(string eintragWoerterbuch, string dateiBericht)
    {
      Beschriftung = SprachDateien.ladeZeichenKetten(eintragWoerterbuch);
      lstBerichtsdateien.Add(dateiBericht);
    }
    public VordruckStammdatenAuswahlAttribute(string eintragWoerterbuch, string[] arrBerichtdateien)
    {
      Beschriftung = SprachDateien.ladeZeichenKetten(eintragWoerterbuch);
      foreach (var item in arrBerichtdateien)
      {
        lstBerichtsdateien.Add(item);
      }
    }
    public VordruckStammdatenAuswahlAttribute(string[] arrEintraegeWoerterbuch, string[] arrBerichtdateien)
    {
      Beschriftung = string.Empty;
      foreach (var item in arrEintraegeWoerterbuch)
      {
        // The hyphen is added only once the caption is non-empty, so entries that resolve to "A"
        // and "B" give "A-B" with no leading hyphen.
        Beschriftung += string.IsNullOrEmpty(Beschriftung) ? string.Empty : "-";
        Beschriftung += SprachDateien.ladeZeichenKetten(item);
      }

      foreach (var item in arrBerichtdateien)
      {
        lstBerichtsdateien.Add(item);
      }
    }
  }
}
