using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
  /// <summary>
  /// Also allowed on fields, unlike most attributes here, so it can be used on enum members.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
  public class ReiternummerAttribute : Attribute
  {
    /// <summary>
    /// Set only by the enum constructor; with the int constructor it keeps the enum default.
    /// </summary>
    reiterNummer _reiternummerInsulin;
    /// <summary>
    /// Nummer des aktiven Reiters für das Formular Insulintherapie
    /// </summary>
    public reiterNummer reiternummerInsulin { get => _reiternummerInsulin; set => _reiternummerInsulin = value; }

    int _reiternummer;
    /// <summary>
    /// Nummer des aktiven Reiters für das aktuelle Formular
    /// </summary>
    public int reiternummer { get => _reiternummer; set => _reiternummer = value; }

    /// <summary>
    /// Schaltet den angegebener Reiter im Insulintherapieformular aus
    /// </summary>
    /// <param name="nummer">Die Reiternummer, die ausgeschaltet werden soll</param>
    public ReiternummerAttribute(reiterNummer nummer)
    {
      reiternummerInsulin = nummer;
      // The numeric value of the enum member; for example, a member with value 2 gives
      // reiternummer 2.
      reiternummer = (int)nummer;
    }
    /// <summary>
    /// Schaltet den angegebener Reiter im Formular ein
    /// </summary>
    /// <param name="nummer">Die Reiternummer, die eingeschaltet werden soll</param>
    public ReiternummerAttribute(int nummer)
    {
      // reiternummerInsulin is not set here and keeps its enum default.
      reiternummer = nummer;
    }
  }
}
