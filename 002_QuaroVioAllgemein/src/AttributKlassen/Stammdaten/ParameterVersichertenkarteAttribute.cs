/*
 * Marks a single property, not inherited and at most once, with a parameter key string and a
 * boolean flag.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen.Stammdaten
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class ParameterVersichertenkarteAttribute: Attribute
    {
        private string _schluesselParameter;
        private bool _abgleichNotwendig;

        public string schluesselParameter { get => _schluesselParameter; set => _schluesselParameter = value; }

        public bool abgleichNotwendig { get => _abgleichNotwendig; set => _abgleichNotwendig = value; }

        /// <summary>
        /// Chains to the two-argument constructor, so leaving out the flag makes abgleichNotwendig
        /// false.
        /// </summary>
        public ParameterVersichertenkarteAttribute(string parameterSchluessel): this(parameterSchluessel, false) 
        { }

        /// <summary>
        /// Stores the key as given, with no check for null or empty values.
        /// </summary>
        public ParameterVersichertenkarteAttribute(string parameterSchluessel, bool AbgleichNotwendig)
        {
            this.schluesselParameter = parameterSchluessel;
            this.abgleichNotwendig = AbgleichNotwendig;
        }


    }
}
