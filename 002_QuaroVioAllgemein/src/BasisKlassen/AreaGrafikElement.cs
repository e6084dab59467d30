/*
 * Plain data holder for one point of an area chart: a numeric time on the x-axis, a median, and
 * two nested bands given as inner and outer minimum/maximum. uhrzeit is not set by the constructor
 * and stays default(DateTime) until assigned.
 */
using System;

namespace QuaroVio.Allgemein.BasisKlassen
{
    public class AreaGrafikElement
    {
        private double _zeitpunkt;
        public double Zeitpunkt { get { return _zeitpunkt; } set { _zeitpunkt = value; } }

        private DateTime _uhrzeit;
        public DateTime uhrzeit { get { return _uhrzeit; } set { _uhrzeit = value; } }

        private double _median;
        public double Median { get { return _median; } set { _median = value; } }

        private double _minimumInnen;
        public double MinimumInnen { get { return _minimumInnen; } set { _minimumInnen = value; } }

        private double _maximumInnen;
        public double MaximumInnen { get { return _maximumInnen; } set { _maximumInnen = value; } }

        private double _minimumAussen;
        public double MinimumAussen { get { return _minimumAussen; } set { _minimumAussen = value; } }

        private double _maximumAussen;
        public double MaximumAussen { get { return _maximumAussen; } set { _maximumAussen = value; } }

        /// <summary>
        /// Parameter order is outer minimum, outer maximum, inner minimum, inner maximum, which
        /// differs from the property order, so callers must pass the outer band first. wert goes to
        /// Median.
        /// </summary>
        public AreaGrafikElement(double zeitpunkt, double wert, double minimumAussen, double maximumAussen, double minimumInnen, double maximumInnen)
        {
            Zeitpunkt = zeitpunkt;
            Median = wert;
            MinimumInnen = minimumInnen;
            MaximumInnen = maximumInnen;
            MinimumAussen = minimumAussen;
            MaximumAussen = maximumAussen;
        }
    }
}
