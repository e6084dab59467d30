/*
 * Holds the language and background colour settings as strings and lets callers read or write
 * either one by property name through a reflection-based indexer. The parameterless constructor
 * chains to the two-argument one with "de-De" and "braun". Because the class is marked
 * Serializable, both fields go into binary serialization.
 */
using System;
using System.Reflection;

namespace QuaroVio.Allgemein.BasisKlassen
{
    [Serializable]
    public class Applikationseinstellungen
    {
        #region Felder

        private string hintergrundfarbe;
        private string einstellungSprache;

        #endregion

        #region Eigenschaften

        public string Hintergrundfarbe
        {
            get { return hintergrundfarbe; }
            set { hintergrundfarbe = value; }
        }

        public string EinstellungSprache
        {
            get { return einstellungSprache; }
            set { einstellungSprache = value; }
        }

        /// <summary>
        /// The name must match a public property exactly, including case. For an unknown name
        /// GetProperty returns null, and the following call then throws NullReferenceException. On
        /// set, the value must be assignable to the property's type (string here), or SetValue
        /// throws.
        /// </summary>
        public object this[string nameEinstellung]
        {
            get { return GetType().GetProperty(nameEinstellung).GetValue(this, null); }
            set
            {
                PropertyInfo pi = GetType().GetProperty(nameEinstellung);
                pi.SetValue(this, value, null);
            }
        }
        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standard-Konstruktor mit Standard-Sprache (de-De) und Standard-Hintergrundfarbe (braun)
        /// </summary>
        public Applikationseinstellungen()
            : this("de-De", "braun")
        { }

        /// <summary>
        /// Konstruktor mit (Standard-)Einstellungen für die Sprache und Hintergrundfarbe
        /// </summary>
        /// <param name="sprache">Sprache der Applikation</param>
        /// <param name="farbeHintergrund">Hintergrundfarbe der DPV-Anzeige</param>
        public Applikationseinstellungen(string sprache, string farbeHintergrund)
        {
            EinstellungSprache = sprache;
            hintergrundfarbe = farbeHintergrund;
        }
        #endregion
    }
}
