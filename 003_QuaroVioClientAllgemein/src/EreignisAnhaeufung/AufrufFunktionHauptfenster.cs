/*
 * Bundles a table of string-keyed actions, one action slot and a string parameter, so a receiver
 * gets the handlers and the argument together; nothing here invokes any of them.
 */
using System;
using System.Collections.Generic;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class AufrufFunktionHauptfenster
    {
        public Dictionary<string, Action<string>> _dictionaryVerarbeiteParameter;
        private Action<string> _aktionAufrufVmHauptfenster;
        public Action<string> aktionAufrufVmHauptfenster
        {
            get { return _aktionAufrufVmHauptfenster; }
            set { _aktionAufrufVmHauptfenster = value; }
        }

        public string uebergabeParameterFunktionHauptfenster
        {
            get { return _uebergabeParameterFunktionHauptfenster; }
            set { _uebergabeParameterFunktionHauptfenster = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so readers can use it before anything is
        /// assigned.
        /// </summary>
        private string _uebergabeParameterFunktionHauptfenster  = string.Empty;

        public AufrufFunktionHauptfenster(Dictionary<string, Action<string>> dictionaryVerarbeiteParameter)
        {
            // Keeps the caller's dictionary reference itself, not a copy.
            _dictionaryVerarbeiteParameter = dictionaryVerarbeiteParameter;
        }
    }
}
