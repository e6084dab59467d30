using System;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Klasse für die Verwaltung der BasiSDaten WEITERverwenden!!
    /// </summary>
    public interface IDatumAuswahlSonstige
    {
        /// <summary>
        /// Datum der Auswahl
        /// </summary>
        DateTime datumAuswahl { get;  } 
    }
}
