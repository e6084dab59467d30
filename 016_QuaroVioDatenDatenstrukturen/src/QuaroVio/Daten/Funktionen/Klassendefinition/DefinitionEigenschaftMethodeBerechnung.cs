/*
 * Turns a stored calculation formula into C# source for one generated method. The constructor
 * parses the formula against the database field names of the mask controls, renders it as an
 * expression and derives the method name, all in that order. erstelleMethodeBerechnung then wraps
 * the expression in a try/catch method body. ermittleFelderBestandteilBerechnung reports which
 * fields the parsed formula reads.
 */
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Funktionen.Berechnung;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Funktionen.Klassendefinition
{
    /// <summary>
    /// Adds a calculation method to the generated property that its base class describes;
    /// nameEigenschaft from the base is used for both the method name and the assignment target.
    /// </summary>
    public class DefinitionEigenschaftMethodeBerechnung : DefinitionEigenschaftMethode
    {
        #region Eigenschaften
        /// <summary>
        /// Derived once in the constructor as "berechne" plus the property name, so a property BMI
        /// gets berechneBMI.
        /// </summary>
        private string _nameMethodeBerechnung;
        public string nameMethodeBerechnung
        {
            get
            {
                return _nameMethodeBerechnung;
            }
            private set
            {
                _nameMethodeBerechnung = value;
            }
        }

        /// <summary>
        /// Expression text produced by the parsed operator list; it is empty or whitespace when
        /// there is nothing to calculate, which istFormelVorhanden checks.
        /// </summary>
        private string _formelBerechnung;
        public string formelBerechnung
        {
            get
            {
                return _formelBerechnung;
            }
            private set
            {
                _formelBerechnung = value;
            }
        }

        /// <summary>
        /// Parsed form of the formula, kept so the fields used in it can be asked for later.
        /// </summary>
        private BerechnungOperatorListe _formelOperatoren;
        public BerechnungOperatorListe formelOperatoren
        {
            get
            {
                return _formelOperatoren;
            }
            private set
            {
                _formelOperatoren = value;
            }
        }
        #endregion

        /// <summary>
        /// The steps depend on each other: the operator list must exist before the expression can
        /// be built, and base must have set nameEigenschaft before the method name is built. A null
        /// control list makes Select throw.
        /// </summary>
        public DefinitionEigenschaftMethodeBerechnung(string typ, string eigenschaftName, string formel, List<EigeneMaskeSteuerelement> listeSteuerelemente) : base(typ, eigenschaftName)
        {
            OperatorListe lstOperatoren = Operator.ladeliste();
            // Only the feldnameDatenbank of each control is passed on, so the parser sees field
            // names and not the controls.
            formelOperatoren = new BerechnungOperatorListe(formel, listeSteuerelemente.Select(x => x.feldnameDatenbank).ToList(), lstOperatoren);
            // The false argument is passed unchanged to erstelleFormelBerechnung, and the result
            // is stored as the method's expression.
            formelBerechnung = formelOperatoren.erstelleFormelBerechnung(false);
            nameMethodeBerechnung = erstelleNameMethodeBerechnung();
        }

        public bool istFormelVorhanden()
        {
            return !String.IsNullOrWhiteSpace(formelBerechnung);
        }

        /// <summary>
        /// Returns source text such as private void berechneBMI(){try{...}catch{...}}. The
        /// enclosing generated class must provide verarbeiteWertBerechnung and reach Sonstige, or
        /// compiling the text fails.
        /// </summary>
        public string erstelleMethodeBerechnung()
        {
            return "private void " + nameMethodeBerechnung + "(){" +
                erstelleMethodenBodyFuerBerechnung() +
                "}";
        }

        /// <summary>
        /// Passes the question on to the parsed operator list, so the result reflects the formula
        /// given to the constructor.
        /// </summary>
        public IEnumerable<string> ermittleFelderBestandteilBerechnung()
        {
            return formelOperatoren.holeVerwendeteFelderBerechnung();
        }

        private string erstelleNameMethodeBerechnung()
        {
            return "berechne" + nameEigenschaft;
        }

        /// <summary>
        /// Any exception while the formula is evaluated is caught in the generated code, and the
        /// property then gets Sonstige.WERTKANNNICHTBERECHNETWERDENEIGENEMASKE instead of a result.
        /// </summary>
        private string erstelleMethodenBodyFuerBerechnung()
        {
            return "try{this." + nameEigenschaft + " = this.verarbeiteWertBerechnung(" + formelBerechnung + ");}" +
                "catch{this." + nameEigenschaft + " = Sonstige.WERTKANNNICHTBERECHNETWERDENEIGENEMASKE;}";
        }

    }
}
