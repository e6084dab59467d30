using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System.Collections.Generic;

namespace QuaroVio.Daten.Funktionen
{
    /// <summary>
    /// Builds an OxyPlot chart from the glucose sensor readings.
    /// </summary>
    public interface ICGMSGrafik
    {
        /// <summary>
        /// The readings have to be set before the plot model, series or axes are loaded.
        /// </summary>
        CGMEinzelmessungListe listeMesswerte { get; set; }

        /// <summary>
        /// erstellt das Plot Model
        /// </summary>
        /// <returns></returns>
        PlotModel ladePlotModel();

        /// <summary>
        /// lädt die Grafiken
        /// </summary>
        /// <returns></returns>
        List<Series> ladeGrafiken();

        /// <summary>
        /// liftet die Achsen
        /// </summary>
        /// <returns></returns>
        List<Axis> ladeAchsen();

        /// <summary>
        /// gibt an, ob die Legende gezeigt wird, 
        /// 
        /// dies hat prinzipiell Auswirkungen auf
        /// die Erstellung der Marokle
        /// </summary>
        bool zeigeLegende { get; set; }

        /// <summary>
        /// Beschriftung der Grafik, wird für die
        /// Titel Dartstellung des Plots genutzt
        /// </summary>
        string beschriftungGrafik { get; set; }
    }
}
