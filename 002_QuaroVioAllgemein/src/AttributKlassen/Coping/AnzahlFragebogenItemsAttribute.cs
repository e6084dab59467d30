using System;

namespace QuaroVio.Allgemein.AttributKlassen.Coping
{
    /// <summary>
    /// Anzahl der Fragen eines Fragebogens, der Faktor, mit dem die Summe der Antworten
    /// multipliziert wird, und der höchste erreichbare Score.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class AnzahlFragebogenItemsAttribute : Attribute
    {
        private int _anzahlItems;
        private double _faktor;
        private int _scoreMaximum;

        public int anzahlItems { get { return _anzahlItems; } set { _anzahlItems = value; } }
        public double Faktor { get { return _faktor; } set { _faktor = value; } }
        public int ScoreMaximum { get { return _scoreMaximum; } set { _scoreMaximum = value; } }

        public AnzahlFragebogenItemsAttribute(int anzahl, double faktor, int scoreMaximum)
        {
            anzahlItems = anzahl;
            Faktor = faktor;
            ScoreMaximum = scoreMaximum;
        }
    }
}
