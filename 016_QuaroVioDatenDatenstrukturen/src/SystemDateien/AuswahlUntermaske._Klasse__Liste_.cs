/*
 * Holds selectable sub-form entries, each with a label, a selection flag, two control templates, a
 * table name and a list of types. AuswahlUntermaskeListe sets the flag on all entries at once and
 * finds entries by table name.
 */
#region Using-Anweisungen
using System;
using System.Collections.Generic;
using System.Linq;


using System.Windows.Controls;
#endregion

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    #region AuswahlUntermaske (Klasse):
    public class AuswahlUntermaske
    {
        #region Datenvariablen
        private string _bezeichnung;
        private bool _istAusgewaehlt;
        private ControlTemplate _vektor;
        private ControlTemplate _vektor2;
        private string _tabelle;
        /// <summary>
        /// Created empty at construction so the constructor can add its type straight away. The
        /// setter may replace the list as a whole.
        /// </summary>
        private List<System.Type> _lstTypen = new List<System.Type>();
        #endregion

        #region Eigenschaften
        public string bezeichnung
        {
            get
            {
                return _bezeichnung;
            }
            set
            {
                _bezeichnung = value;
            }
        }

        public bool istAusgewaehlt
        {
            get
            {
                return _istAusgewaehlt;
            }
            set
            {
                _istAusgewaehlt = value;
            }
        }

        public List<System.Type> lstTypen
        {
            get
            {
                return _lstTypen;
            }
            set
            {
                _lstTypen = value;
            }
        }

        public ControlTemplate vektor
        {
            get
            {
                return _vektor;
            }
            set
            {
                _vektor = value;
            }
        }

        public ControlTemplate vektor2
        {
            get
            {
                return _vektor2;
            }
            set
            {
                _vektor2 = value;
            }
        }

        public string tabelle
        {
            get
            {
                return _tabelle;
            }
            set
            {
                _tabelle = value;
            }
        }
        #endregion

        #region ctor
        /// <summary>
        /// The given type is appended to the new list, so lstTypen starts with exactly one element,
        /// even when t is null.
        /// </summary>
        public AuswahlUntermaske(string s
                               , bool b
                               , System.Type t
                               , ControlTemplate ct1
                               , ControlTemplate ct2
                               , string tab)
        {
            this.bezeichnung = s;
            this.istAusgewaehlt = b;
            this.lstTypen.Add(t);
            this.vektor = ct1;
            this.vektor2 = ct2;
            this.tabelle = tab;
        }
        #endregion
    }
    #endregion

    public class AuswahlUntermaskeListe : List<AuswahlUntermaske>
    {
        #region Funktionen
        /// <summary>
        /// Setzt alle Unterfenster-Objekte auf den übergebenen Wert
        /// </summary>
        /// <param name="ausgpraegung">bool-Wert, auf den alle Unterfenster gesetzt werden sollen.</param>
        public void setzeStandardAuswahl(bool ausgpraegung)
        {
            // Overwrites the flag of every entry, whatever its previous value.
            foreach (var f in this)
            {
                f.istAusgewaehlt = ausgpraegung;
            }
        }

        /// <summary>
        /// True when at least one entry's table equals tab, compared with == (ordinal,
        /// case-sensitive).
        /// </summary>
        public bool enthaeltTabelle(string tab)
        {
            return (this.Where(x => (x.tabelle == tab))).Count() > 0;
        }

        /// <summary>
        /// Returns the first entry in list order whose table equals tab, or null when none does.
        /// </summary>
        public AuswahlUntermaske holeUntermaske(string tab)
        {
            return (this.Where(x => (x.tabelle == tab)).FirstOrDefault());
        }
        #endregion

        #region ctor:
        public AuswahlUntermaskeListe() { }
        #endregion
    }
}
