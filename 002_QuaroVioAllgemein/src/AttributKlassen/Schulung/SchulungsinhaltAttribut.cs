/*
 * Two attributes attach resolved texts and a sort number to properties. SchulungsinhaltAttribute
 * stores texts in bezeichnungFormular, bezeichnungArztbrief and bezeichnungUebersicht.
 * SchulungsprogrammAttribute stores bezeichnungFormular, bezeichnungStatusBar and a
 * Schulungsprogramm value. Each constructor turns its dictionary keys into text through
 * SprachDateien.ladeZeichenKetten when the instance is created and stores the order number
 * unchanged, so readers get finished strings rather than keys.
 */
using QuaroVio.Allgemein.Funktionen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSchulung;
using System;

namespace QuaroVio.Allgemein.AttributKlassen.Schulung
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class SchulungsinhaltAttribute : Attribute
    {
        private string _bezeichnungArztbrief;
        private string _bezeichnungFormular;
        private string _bezeichnungUebersicht;
        private int _reihenfolge;

        public string bezeichnungArztbrief { get { return _bezeichnungArztbrief; } set { _bezeichnungArztbrief = value; } }
        public string bezeichnungFormular { get { return _bezeichnungFormular; } set { _bezeichnungFormular = value; } }
        public string bezeichnungUebersicht { get { return _bezeichnungUebersicht; } set { _bezeichnungUebersicht = value; } }
        public int Reihenfolge { get { return _reihenfolge; } set { _reihenfolge = value; } }

        /// <summary>
        /// Without an overview key, the form key is reused, so bezeichnungUebersicht is resolved
        /// from the same key as bezeichnungFormular.
        /// </summary>
        public SchulungsinhaltAttribute(string wbEintragFormular, string wbEintragArztbrief, int reihenfolge) : this(wbEintragFormular, wbEintragArztbrief, reihenfolge, wbEintragFormular)
        {
        }

        /// <summary>
        /// Reihenfolge is stored as given, with no range or uniqueness check, so two properties may
        /// carry the same number.
        /// </summary>
        public SchulungsinhaltAttribute(string wbEintragFormular, string wbEintragArztbrief, int reihenfolge, string wbEintragUebersicht)
        {
            bezeichnungFormular = SprachDateien.ladeZeichenKetten(wbEintragFormular);
            bezeichnungArztbrief = SprachDateien.ladeZeichenKetten(wbEintragArztbrief);
            bezeichnungUebersicht = SprachDateien.ladeZeichenKetten(wbEintragUebersicht);
            Reihenfolge = reihenfolge;
        }
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class SchulungsprogrammAttribute : Attribute
    {
        private string _bezeichnungFormular;
        private string _bezeichnungStatusBar;
        private int _reihenfolge;
        private Schulungsprogramm _art;

        public string bezeichnungFormular { get { return _bezeichnungFormular; } set { _bezeichnungFormular = value; } }
        public string bezeichnungStatusBar { get { return _bezeichnungStatusBar; } set { _bezeichnungStatusBar = value; } }
        public int Reihenfolge { get { return _reihenfolge; } set { _reihenfolge = value; } }

        public Schulungsprogramm art { get { return _art; } set { _art = value; } } 

        /// <summary>
        /// this.art is needed because the parameter shares the property's name; without it, the
        /// parameter would be assigned to itself.
        /// </summary>
        public SchulungsprogrammAttribute(string wbEintragFormular, string wbEintragStatusbar, int reihenfolge, Schulungsprogramm art)
        {
            bezeichnungFormular = SprachDateien.ladeZeichenKetten(wbEintragFormular);
            bezeichnungStatusBar = SprachDateien.ladeZeichenKetten(wbEintragStatusbar);
            Reihenfolge = reihenfolge;
            this.art = art;
        }
    }
}
