/*
 * Marks a laboratory-value property or field with how its value is handled: whether it is numeric,
 * whether it may be recorded as not determinable, and an optional unit given either as a
 * dictionary key string or as an einheitendefinitionParameter. Both constructors set only the two
 * flags, so EinheitWoerterbuch stays null and EinheitEnum stays at the enum's zero value unless
 * they are given as named arguments.
 */
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEinheitendefinition;
using System;

namespace QuaroVio.Allgemein.AttributKlassen.Laborwerte
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class ArtLaborwertAttribute : Attribute
    {
        private bool _istLaborwertNumerisch;
        private bool _kannLaborwertNichtBestimmbarSein;
        private string _einheitWoerterbuch;
        private einheitendefinitionParameter _einheitEnum;

        public bool IstLaborwertNumerisch { get { return _istLaborwertNumerisch; } set { _istLaborwertNumerisch = value; } }
        public bool KannLaborwertNichtBestimmbarSein { get { return _kannLaborwertNichtBestimmbarSein; } set { _kannLaborwertNichtBestimmbarSein = value; } }
        public string EinheitWoerterbuch { get { return _einheitWoerterbuch; } set { _einheitWoerterbuch = value; } }


        public einheitendefinitionParameter EinheitEnum { get { return _einheitEnum; } set { _einheitEnum = value; } }

        /// <summary>
        /// Shorthand for the two-flag form, with KannLaborwertNichtBestimmbarSein set to false.
        /// </summary>
        public ArtLaborwertAttribute(bool istLaborwertNumerisch)
            : this(istLaborwertNumerisch, false)
        {
        }
        public ArtLaborwertAttribute(bool istLaborwertNumerisch, bool kannLaborwertNichtBestimmbarSein)
        {
            IstLaborwertNumerisch = istLaborwertNumerisch;
            KannLaborwertNichtBestimmbarSein = kannLaborwertNichtBestimmbarSein;
        }
    }
}
