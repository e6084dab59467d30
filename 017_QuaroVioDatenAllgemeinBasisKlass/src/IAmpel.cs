using QuaroVio.Allgemein.Auflistungen;
using System.ComponentModel;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Shared contract for traffic-light results: a colour plus a note derived from the result
    /// parameters, both raising change notification.
    /// </summary>
    public interface IAmpel : INotifyPropertyChanged
    {
        /// <summary>
        /// Ampelfarbendarstellung
        /// </summary>
        AuflistungenAllgemein.Ampelfarben ampelfarben { get; set; }

        /// <summary>
        /// Hinweistext als Reaktion auf Ergebnisparameter
        /// </summary>
        string hinweistext { get; set; }
    }

    /// <summary>
    /// Extends the traffic-light result with COACH fields; every value is kept as a string,
    /// including the converted category 8 value.
    /// </summary>
    public interface IAmpelCOACH : INotifyPropertyChanged , IAmpel
    {
        /// <summary>
        /// Definition der psychischen Belastung laut COACH-Kategorie
        /// </summary>
        string definition { get; set; }

        /// <summary>
        /// Erläuternder Hinweistext, der sich aus der Punktzahl ergibt 
        /// </summary>
        string hinweistextLang { get; set; }

        /// <summary>
        /// Hinweis auf GAD7 Depressionsscreening ( Überprüfung alle 2 Wochen )
        /// </summary>
        string wertGAD7 { get; set; }

        /// <summary>
        /// Hinweis auf PHQ9 Depressionsscreening ( Überprüfung alle 2 Wochen )
        /// </summary>
        string wertPHQ9 { get; set; }

        /// <summary>
        /// Hinweis auf PHQ9 Item 9 - ggf. Risiko-Exploration
        /// </summary>
        string wertSuizidalitaet { get; set; }

        /// <summary>
        /// umgerechneter Wert der COACH Kategorie 8 
        /// </summary>
        string formel { get; set; }
    }
}
