using System;
using System.Collections.Generic;
using System.Text;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungenListeDouble
    {
        /// <summary>
        /// Erstelle die verschiedenen Quantile
        /// </summary>
        /// <param name="liste">Liste zur Berechnung</param>
        /// <returns>Quantile (5%, 20%, 50%, 80%, 95%)</returns>
        public static (double quartil5, double quartil20, double quartil50, double quartil80, double quartil95) Quartile(this List<double> liste)
        {
            // Liste für die Berechnung vorbereiten
            List<double> listeBerechnung = new List<double>();
            listeBerechnung.AddRange(liste);

            // sortieren
            listeBerechnung.Sort();

            // Berechnung der benötigten Quartile
            double quartil5 = Percentile(listeBerechnung, 0.05);
            double quartil20 = Percentile(listeBerechnung, 0.20);
            double quartil50 = Percentile(listeBerechnung, 0.50);
            double quartil80 = Percentile(listeBerechnung, 0.80);
            double quartil95 = Percentile(listeBerechnung, 0.95);

            return (quartil5, quartil20, quartil50, quartil80, quartil95);
        }

        /// <summary>
        /// Gebe die sortierte Liste als Zeichenkette wieder
        /// </summary>
        /// <param name="liste">Die auszugebende liste</param>
        /// <returns>Die Liste als Zeichenkette</returns>
        public static string ausgabeSortiert(this List<double> liste)
        {
            // Liste für die Berechnung vorbereiten
            List<double> listeBerechnung = new List<double>();
            listeBerechnung.AddRange(liste);

            // sortieren
            listeBerechnung.Sort();

            // erzeuge Ausgabe als Zeichenkette
            StringBuilder sb = new StringBuilder();
            // Values use the current culture, and every value is followed by a comma, the last one
            // included: [2, 1] gives "1,2,".
            listeBerechnung.ForEach(x => sb.Append(x.ToString() + ","));

            return sb.ToString();
        }

        /// <summary>
        /// Berechne das Quartil per Interpolation
        /// </summary>
        /// <param name="liste">Liste zur Berechnung</param>
        /// <param name="percentile">das zu berechnende Quantil</param>
        /// <returns>Quantil-Wert</returns>
        private static double Percentile(List<double> liste, double percentile)
        {
            // Linear interpolation at position p·(n−1). Example: for 10,20,30,40,50 and p = 0.20
            // the position is 0.8, giving 10·0.2 + 20·0.8 = 18.
            double indexKommaStelle = percentile * (liste.Count - 1);
            int indexGanzzahl = (int)indexKommaStelle;
            double faktor = indexKommaStelle - indexGanzzahl;
            // At the last position (p = 1 or a single value) there is no right neighbour, so that
            // element is returned as is.
            if (indexGanzzahl + 1 < liste.Count)
            {
                return liste[indexGanzzahl] * (1 - faktor) + (liste[indexGanzzahl + 1] * faktor);
            }
            return liste[indexGanzzahl];
        }
    }
}
