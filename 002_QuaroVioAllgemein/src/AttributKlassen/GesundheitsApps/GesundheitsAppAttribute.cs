/*
 * Stores dictionary keys rather than texts, so the labels are looked up again on every read of
 * BezeichnungFormular or BezeichnungStatusBar. Approval and disease are fixed at construction.
 */
using System;
using QuaroVio.Allgemein.Funktionen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenGesundheitsApps;

namespace QuaroVio.Allgemein.AttributKlassen.GesundheitsApps
{
    /// <summary>
    /// Beschreibt eine digitale Gesundheitsanwendung: Bezeichnung im Formular und in der
    /// Statusleiste (Wörterbuchschlüssel), Zulassung beim BfArM und Krankheit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class GesundheitsAppAttribute : Attribute
    {
        private readonly string _wbFormular;
        private readonly string _wbStatusBar;

        public GesundheitsAppAttribute(string wbFormular, string wbStatusBar, ZulassungBfArM zulassung, Krankheit krankheit)
        {
            _wbFormular = wbFormular;
            _wbStatusBar = wbStatusBar;
            Zulassung = zulassung;
            this.Krankheit = krankheit;
        }

        public ZulassungBfArM Zulassung { get; }

        public Krankheit Krankheit { get; }

        /// <summary>
        /// A null or empty key yields an empty string and skips the dictionary lookup. The
        /// status-bar label follows the same rule.
        /// </summary>
        public string BezeichnungFormular => string.IsNullOrEmpty(_wbFormular) ? string.Empty : SprachDateien.ladeZeichenKetten(_wbFormular);

        public string BezeichnungStatusBar => string.IsNullOrEmpty(_wbStatusBar) ? string.Empty : SprachDateien.ladeZeichenKetten(_wbStatusBar);
    }
}
