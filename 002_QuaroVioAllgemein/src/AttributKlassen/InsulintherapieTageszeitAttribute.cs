using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public class InsulintherapieTageszeitAttribute : Attribute
  {
    /// <summary>
    /// Exactly one time of day per property, since AllowMultiple is false.
    /// </summary>
    tageszeiten _tageszeiten;
    public tageszeiten tageszeiten { get => _tageszeiten; set => _tageszeiten = value; }

    /// <summary>
    /// Setzt die Tageszeit einer Property fest
    /// </summary>
    /// <param name="tageszeit">Tageszeit, auf der das Insulin verabreicht wird (für die Vorbelegung der Insulintherapie)</param>
    public InsulintherapieTageszeitAttribute(tageszeiten tageszeit)
    {
      tageszeiten = tageszeit;
    }
  }
}
