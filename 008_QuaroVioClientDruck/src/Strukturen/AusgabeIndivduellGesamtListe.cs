/*
 * Collects the printable elements of an individual report as a sequence of pages, each an
 * AusgabeIndividuellSeiteListe, and ElementDazu and ElementWeg only ever work on the last page.
 * The constructors store the page, footer and heading heights, keep hoeheKopf in seitenrandOben,
 * and create the first page with no predecessor and its own top height hoeheKopfErsteSeite.
 * ElementDazu sets the margins, measures the element and appends it to the last page. Afterwards
 * pruefungen moves a category that ends a page, together with its value block, to the next page,
 * and pulls a value block back onto a page that starts with one, while FuegeZeilenZusammen lets
 * every page merge its rows.
 */
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace QuaroVio.Client.Druck.Strukturen
{
    /// <summary>
    /// Erstellungsdatum: 20.12.2018
    /// </summary>
    public class AusgabeIndivduellGesamtListe : ObservableCollection<AusgabeIndividuellSeiteListe>
    {
        #region Instanzvariablen

        private Type _typErstesElement; // Elementtyp, welches auf der ersten Seite sein soll; zur Sicherheit, dass nur bestimmte User Controls auf der ersten Seite sind
        private double _seitenrandOben; // seitenrand oben für aktuelle seite

        #endregion Instanzvariablen

        #region Klassenvariablen
        public const double MARGINLINKS = 68.03;
        public const double MARGINRECHTS = 75;
        public const double SEITENRANDOBEN = 30;
        public const double SEITENRANDBRIEFKOPF = 0;
        public const string BRIEFKOPFDATEI = "briefkopfGrid";
        #endregion Klassenvariablen

        #region Eigenschaften
        public Type typErstesElement { get => _typErstesElement; set => _typErstesElement = value; }
        public double seitenHoehe { get; set; }
        public double hoeheFusszeile { get; set; }
        public double hoeheUeberschrift { get; set; }
        public double seitenrandOben { get => _seitenrandOben; set => _seitenrandOben = value; }
        #endregion Eigenschaften

        #region Konstruktor

        /// <summary>
        /// The two-argument form uses 30 for both the first-page and the later-page top heights
        /// and, through the four-argument form, SEITENRANDBRIEFKOPF (0) as heading height.
        /// </summary>
        public AusgabeIndivduellGesamtListe(double hoeheSeite, double hoeheFuss) : this(hoeheSeite, hoeheFuss,30,30){ }

        public AusgabeIndivduellGesamtListe(double hoeheSeite, double hoeheFuss, Type typElementErsteSeite) : this(hoeheSeite, hoeheFuss, 30, 30)
        {
            typErstesElement = typElementErsteSeite;
        }
        public AusgabeIndivduellGesamtListe(double hoeheSeite, double hoeheFuss, double hoeheKopfErsteSeite, double hoeheKopf) : this(hoeheSeite, hoeheFuss, hoeheKopfErsteSeite, hoeheKopf, SEITENRANDBRIEFKOPF) { }

        public AusgabeIndivduellGesamtListe(double hoeheSeite, double hoeheFuss, double hoeheKopfErsteSeite, double hoeheKopf, double hoeheUeber)
        {
            seitenHoehe = hoeheSeite;
            hoeheFusszeile = hoeheFuss;
            hoeheUeberschrift = hoeheUeber;
            seitenrandOben = hoeheKopf;
            // The first page gets null as its predecessor, so vorherige of page 0 is null; it uses
            // hoeheKopfErsteSeite, while hoeheKopf stays in seitenrandOben.
            this.Add(new AusgabeIndividuellSeiteListe(null, this, hoeheKopfErsteSeite));
        }
        #endregion Konstruktor

        #region Methoden

        public void ElementDazu(FrameworkElement element)
        {
            // An element named briefkopfGrid sets the current last page's top margin to 0 and
            // keeps its own margins; any other element gets the fixed left and right margins, with
            // its top and bottom kept.
            if(element.Name.Equals(BRIEFKOPFDATEI))
            {
                this[this.Count - 1].seitenrandOben = SEITENRANDBRIEFKOPF;
            }
            else
            {
                element.Margin = new Thickness() {Left = MARGINLINKS, Right = MARGINRECHTS, Top = element.Margin.Top, Bottom = element.Margin.Bottom};
            }

            // Measuring and arranging first gives the element its size before the page takes it;
            // index equals the page's current count, so the element is appended at the end.
            ErweiterungenFrameworkElement.GroesseSetzen(element);
            int index = this[this.Count - 1].liste.Count;
            this[this.Count - 1].ElementDazu(element, index);
        }

        public void ElementWeg(FrameworkElement element)
        {
            this[this.Count - 1].ElementWeg(element);
        }

        /// <summary>
        /// Copies the last page's list and returns its final element; the last page must hold at
        /// least one element, otherwise index - 1 is -1 and the list indexer throws.
        /// </summary>
        public FrameworkElement letztesElement()
        {
            int index = this[this.Count - 1].liste.Count;
            List<FrameworkElement> temp = new List<FrameworkElement>();
            temp.AddRange(this[this.Count - 1].liste);
            return temp[index - 1];
        }

        private void pruefenEnde()
        {
            for (int i = 0; i < this.Count; i++)
            {
                AusgabeIndividuellSeiteListe AktSeite = this[i];

                // Non-category entries map to index 0, so a page without a category yields 0, and
                // Max throws on a page with no elements. Example: 6 elements with categories at 1
                // and 4 give zaehler 4, which equals Count - 2.
                int zaehler = AktSeite.liste.Select((value, index) => new { Value = value as ArztbriefKategorie, Index = index }).Max(a=> a.Value != null ? a.Index : 0);

                // Only pages before the last are checked, because the moved elements need a
                // following page.
                if ((zaehler >= (AktSeite.liste.Count - 2)) && (i < this.Count - 1))
                {
                    ArztbriefKategorie akt = null;
                    UserControlArztbriefWerteBasis wertAkt = null;
                    // A category second to last takes the element after it along as its value
                    // block; a category in last place moves alone.
                    if(zaehler==AktSeite.liste.Count - 2)
                    {
                        akt = AktSeite.liste[zaehler] as ArztbriefKategorie;
                        wertAkt = AktSeite.liste[zaehler + 1] as UserControlArztbriefWerteBasis;
                    }
                    else
                    {
                        akt = AktSeite.liste[zaehler] as ArztbriefKategorie;
                    }


                    // An insulin therapy value block keeps both on the current page. Otherwise the
                    // value goes to index 0 first and the category is then inserted before it, so
                    // the next page starts with category, then value.
                    if (!(wertAkt is UserControlBasisArztbriefInsulintherapie))
                    {
                        if(wertAkt != null)
                        {
                            this[i + 1].ElementDazu(wertAkt, 0);
                        }

                        if(akt != null)
                        {
                            this[i + 1].ElementDazu(akt,0);
                        }                        
                        AktSeite.ElementWeg(akt);
                        AktSeite.ElementWeg(wertAkt);
                    }
                }
            }
        }

        private void pruefeAnfang()
        {
            for(int i = 0; i < this.Count; i++)
            {
                AusgabeIndividuellSeiteListe AktSeite = this[i];
                // A page that starts with an ArztbriefWerte followed by something else takes the
                // last element of the previous page to its front, and the second element's top
                // margin is reduced by 10.
                if(AktSeite.liste.Count >= 2 && AktSeite.liste[0] is ArztbriefWerte && !(AktSeite.liste[1] is ArztbriefWerte))
                {
                    UserControlArztbriefWerteBasis element = this[i].vorherige.liste[this[i].vorherige.liste.Count-1] as UserControlArztbriefWerteBasis;
                    AktSeite.vorherige.ElementWeg(element);
                    AktSeite.ElementDazu(element, 0);
                    AktSeite.liste[1].Margin = new Thickness() { Top = AktSeite.liste[1].Margin.Top-10, Bottom = AktSeite.liste[1].Margin.Bottom, Left = AktSeite.liste[1].Margin.Left, Right = AktSeite.liste[1].Margin.Right };
                }
            }
        }
        /// <summary>
        /// The end check runs first, so pruefeAnfang sees the pages after categories have been
        /// moved forward.
        /// </summary>
        public void pruefungen()
        {
            pruefenEnde();
            pruefeAnfang();
        }

        public void FuegeZeilenZusammen()
        {
            foreach(AusgabeIndividuellSeiteListe akt in this)
            {
                akt.FuegeZeilenZusammen();
            }
        }
        public static void GroesseSetzen(FrameworkElement element)
        {
            // Measuring with unlimited space, arranging at DesiredSize from the origin and
            // updating the layout makes the element's actual size available before it is placed on
            // a page.
            element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            element.Arrange(new Rect(new System.Windows.Point(0, 0), element.DesiredSize));
            element.UpdateLayout();    
        }
        #endregion Methoden
    }
}
