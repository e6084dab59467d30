/*
 * Event data that pairs a PatientengruppeElementBasis instance with a boolean flag. The
 * constructor sets both, and handlers read or overwrite them through pass-through properties.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element;
using System;

namespace QuaroVio.Daten.EreignisArgumente
{
    public class PatientengruppeElementGewaehltEventArgs : EventArgs
    {
        #region Eigenschaften

        private PatientengruppeElementBasis _gewaehltesElement;
        public PatientengruppeElementBasis gewaehltesElement
        {
            get => _gewaehltesElement;
            set => _gewaehltesElement = value;
        }

        private bool _elementHinzugefuegt;
        public bool elementHinzugefuegt
        {
            get => _elementHinzugefuegt;
            set => _elementHinzugefuegt = value;
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Both arguments are stored exactly as passed, and a null element is accepted without a
        /// check.
        /// </summary>
        public PatientengruppeElementGewaehltEventArgs(PatientengruppeElementBasis element, bool hinzu)
        {
            gewaehltesElement = element;
            elementHinzugefuegt = hinzu;
        }
        #endregion
    }
}
