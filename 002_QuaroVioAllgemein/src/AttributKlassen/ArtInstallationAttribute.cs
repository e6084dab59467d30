/*
 * Carries an optional maximum patient count and two message texts for a class, property or field.
 * The attribute only stores these values; it does not evaluate them.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage (AttributeTargets.Class | 
                     AttributeTargets.Property |
                     AttributeTargets.Field,
        Inherited = false,
        AllowMultiple = false)]
    public class ArtInstallationAttribute : Attribute
    {
        private int? _maximalePatientenzahl;
        private string _meldung;
        private string _meldungEinschraenkungen;

        public int? MaximalePatientenzahl
        {
            get { return _maximalePatientenzahl; }
            set { _maximalePatientenzahl = value; }
        }

        public string Meldung
        {
            get { return _meldung; }
            set { _meldung = value; }
        }

        public string MeldungEinschraenkungen
        {
            get { return _meldungEinschraenkungen; }
            set { _meldungEinschraenkungen = value; }
        }

        /// <summary>
        /// Gives a null maximum and empty messages. MaximalePatientenzahl is an int?, which cannot
        /// be a named argument in an attribute usage, so only this constructor yields a null
        /// maximum.
        /// </summary>
        public ArtInstallationAttribute ()
        {
            MaximalePatientenzahl = null;
            Meldung = string.Empty;
            MeldungEinschraenkungen = string.Empty;
        }

        public ArtInstallationAttribute (int maximalePatientenzahl, string meldung, string meldungEinschraenkungen)
        {
            MaximalePatientenzahl = maximalePatientenzahl;
            Meldung = meldung;
            MeldungEinschraenkungen = meldungEinschraenkungen;
        }
    }
}
