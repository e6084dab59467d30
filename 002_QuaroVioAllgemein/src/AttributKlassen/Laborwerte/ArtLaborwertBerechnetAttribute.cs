/*
 * Marks a lab value that is computed rather than entered. It names the class that does the
 * computation and the lab values that class needs, and passes true to the ArtLaborwertAttribute
 * constructor.
 */
using QuaroVio.Allgemein.Auflistungen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Allgemein.AttributKlassen.Laborwerte
{
    /// <summary>
    /// Kennzeichnet einen berechneten Laborwert: KlasseBerechnung ist der volle Name der Klasse, die
    /// den Wert aus den Laborwerten in ListeLaborwerteBerechnung berechnet.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class ArtLaborwertBerechnetAttribute : ArtLaborwertAttribute
    {
        private string _klasseBerechnung;
        private List<AuflistungenLabor.artLaborwert> _listeLaborwerteBerechnung;

        public string KlasseBerechnung { get { return _klasseBerechnung; } set { _klasseBerechnung = value; } }
        public List<AuflistungenLabor.artLaborwert> ListeLaborwerteBerechnung { get { return _listeLaborwerteBerechnung; } set { _listeLaborwerteBerechnung = value; } }

        public ArtLaborwertBerechnetAttribute(string klasseBerechnung, AuflistungenLabor.artLaborwert[] laborwerteBerechnung)
            : base(true)
        {
            KlasseBerechnung = klasseBerechnung;
            // Attribute arguments arrive as an array, and ToList copies them into a new list. A
            // null array makes ToList throw ArgumentNullException.
            ListeLaborwerteBerechnung = laborwerteBerechnung.ToList();
        }
    }
}
