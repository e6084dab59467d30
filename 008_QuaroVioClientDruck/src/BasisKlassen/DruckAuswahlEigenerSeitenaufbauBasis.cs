/*
 * Builds a fixed-layout print document page by page: each page is a DockPanel with an optional
 * header docked at the top, that page's content elements, and a footer docked at the bottom,
 * placed on a new FixedPage that is appended to dokument. Derived classes supply the header and
 * footer. Content is collected in _listeElemente, whose indexer yields one element list per page.
 * Text remarks are first split into one control per line by Formatierung.teileTextAuf and then
 * added there. _listeElemente must be created and completely filled before
 * ErstelleListeSeiteninhalt runs, because footers read the total page count from it.
 */
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen;
using QuaroVio.Client.Druck.Strukturen;
using QuaroVio.Client.Druck.TextFormatierung;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;

namespace QuaroVio.Client.Druck.BasisKlassen
{
    public abstract class DruckAuswahlEigenerSeitenaufbauBasis : DruckAuswahlBasis
    {
        #region variablen

        private DockPanel _panel;
        protected AusgabeIndivduellGesamtListe _listeElemente;
        protected UserControl _kopfzeile;
        protected double _hoeheKopfzeile;
        protected bool _ausnahmeOutOfMemory;
        /// <summary>
        /// Used both as the bottom margin of each page panel and as the amount subtracted from the
        /// panel height.
        /// </summary>
        protected const double SEITENRANDUNTEN = 45.35;                            // Abstand Fusszeile / unterer Seitenrand in Logical Pixels
        protected const double SEITENRANDLINKS = 0;         // in Logical Pixels
        protected const double SEITENRANDRECHTS = 0;          // in Logical Pixels
        protected const double SEITENRANDOBENBRIEFKOPF = 0;      // in Logical Pixels - Seitengestaltung mit Briefkopf
        protected const int INDEXSEITE1 = 0;
        protected const int INDEXSEITE2 = 1;
        #endregion variablen

        #region abstrakte Methoden
        protected abstract UserControl ErstelleKopfzeile();
        protected abstract UserControlBasisFuss ErstelleFusszeile(int zaehler);
        #endregion

        public DruckAuswahlEigenerSeitenaufbauBasis()
        {
            // der aktuelle Funktionsblock nutzt einen eigenen Seitenaufbau
            eigenerSeitenAufbau = true;
        }

        /// <summary>
        /// Same as the two-argument overload with a heading size of 0.
        /// </summary>
        protected AusgabeIndivduellGesamtListe ErstelleListeElemente(double hoeheFuss)
        {
            return ErstelleListeElemente(hoeheFuss, 0);
        }

        protected AusgabeIndivduellGesamtListe ErstelleListeElemente(double hoeheFuss, double groesseUeberschrift)
        {
            // The first page gets the top margin of index 0, and every later page the margin of
            // index 1; with a letterhead these two differ.
            return new AusgabeIndivduellGesamtListe(seitenHoehe, hoeheFuss, ermittleSeitenrandOben(INDEXSEITE1), ermittleSeitenrandOben(INDEXSEITE2), groesseUeberschrift);
        }

        protected double BerechneHoeheFusszeile(UserControlBasisFuss fusszeile)
        {
            // Sizing is applied before the height is read. The DDG variant below uses the footer's
            // own GroesseSetzen instead of the list's static one.
            AusgabeIndivduellGesamtListe.GroesseSetzen(fusszeile);
            return fusszeile.berechneHoeheMitMargin();
        }

        protected double BerechneHoeheFusszeileSeitenangabe()
        {
            return BerechneHoeheFusszeile(new FusszeileSeitenangabe());
        }

        protected double BerechneHoeheFusszeileDDG(UserControlBasisFuss fusszeile)
        {
            fusszeile.GroesseSetzen();
            return fusszeile.berechneHoeheMitMargin();
        }

        protected UserControlBasisFuss ErstelleFusszeileSeitenangabe(int zaehler)
        {
            // Fusszeile mit Seitenangabe erstellen
            FusszeileSeitenangabe fusszeile = new FusszeileSeitenangabe();
            // zaehler is zero-based, so page index 0 prints as page 1. The total comes from
            // _listeElemente.Count, which must already be final.
            fusszeile.seite = zaehler + 1;
            fusszeile.seiten = _listeElemente.Count;
            return fusszeile;
        }

        protected DockPanel ErstelleDockPanelEigenerSeitenaufbau(double abstandOben)
        {
            double abstandZurUnterkante = SEITENRANDUNTEN;
            return new DockPanel()
            {
                LastChildFill = false,
                Height = seitenHoehe - abstandOben - abstandZurUnterkante,
                Width = seitenBreite,
                Margin = new Thickness(SEITENRANDLINKS, abstandOben, SEITENRANDRECHTS, abstandZurUnterkante)
            };
        }

        protected void FuegeInhaltDockPanelHinzu(AusgabeIndividuellSeiteListe u)
        {
            // Null entries in the page list are skipped. Writes into _panel, which
            // ErstelleListeSeiteninhalt sets to the current page's panel beforehand.
            foreach (FrameworkElement fe in u.liste)
            {
                if (fe != null)
                {
                    _panel.Children.Add(fe);
                }
            } // foreach (FrameworkElement fe in u.liste
        }

        protected PageContent FuegeSeiteninhaltHinzu(UserControlBasisFuss fusszeile, VmDruckBasis vm)
        {
            PageContent pc = new PageContent();
            // The footer is added after the header and content, so it is the last child and the
            // panel's last child does not fill (LastChildFill is false).
            DockPanel.SetDock(fusszeile, Dock.Bottom);
            _panel.Children.Add(fusszeile);
            // Replaces seite with a new FixedPage, so each call produces its own page.
            initialisiereSeite(vm);
            seite.Children.Add(_panel);
            ((IAddChild)pc).AddChild(seite);
            // The page is appended to dokument as a side effect, in addition to being returned to
            // the caller.
            dokument.Pages.Add(pc);

            return pc;
        }

        protected List<PageContent> ErstelleListeSeiteninhalt(VmDruckBasis vm = null)
        {
            List<PageContent> liste = new List<PageContent>();

            for (int i = 0; i < _listeElemente.Count; i++)
            {
                // A fresh panel is created for each page, and the page index selects the top
                // margin.
                _panel = ErstelleDockPanelEigenerSeitenaufbau(ermittleSeitenrandOben(i));

                // sofern eine Kopfzeile existiert
                _kopfzeile = ErstelleKopfzeile();
                if (_kopfzeile != null)
                {
                    DockPanel.SetDock(_kopfzeile, Dock.Top);
                    _panel.Children.Add(_kopfzeile);
                }

                FuegeInhaltDockPanelHinzu(_listeElemente[i]);

                // The footer is created for index i only after that page's header and content have
                // been added.
                liste.Add(FuegeSeiteninhaltHinzu(ErstelleFusszeile(i), vm));
            } // for (int i = 0; i < _listeElemente.Count; i++)

            return liste;
        }

        protected double ermittleSeitenrandOben(int indexSeite)
        {
            // The default top margin is 30 unless a header height has been set. With a letterhead,
            // index 0 and below returns SEITENRANDOBENBRIEFKOPF. For example, with _hoeheKopfzeile
            // 0 and a letterhead, page 0 gets 0 and page 1 gets 30; without a letterhead every
            // page gets 30.
            double abstand = 30;
            if (_hoeheKopfzeile > 0)
            {
                abstand = _hoeheKopfzeile;
            }

            if (_hatBriefkopf)
            {
                if (indexSeite <= INDEXSEITE1)
                {
                    return SEITENRANDOBENBRIEFKOPF;
                }
                return abstand;
            } // if (_hatBriefkopf)

            return abstand;
        }

        protected void fuegeBemerkungHinzu(UserControlBasisBemerkung inhalt, TextBlock txtblck)
        {
            // UserControl mit vorgegebene Breite erstellen / in Box plazieren
            inhalt.Width = (seitenBreite - 68.03 - 75);
            AusgabeIndivduellGesamtListe.GroesseSetzen(inhalt);

            bool textMitPunkten = fuegeInhaltHinzu(inhalt, txtblck, inhalt.GetType());
            // After an out-of-memory failure during line splitting, nothing more is done for this
            // remark.
            if (_ausnahmeOutOfMemory == true)
            {
                return;
            }

            // nicht darstellbare (zu lange) Zeilen werden im Vorschaubild nicht ausgegeben. Diese werden
            // nun wieder entfernt, so daß es zu keiner Vermischung der Seiten kommt
            if (textMitPunkten == false)
            {
                _listeElemente.ElementWeg(inhalt);
            } // if (textMitPunkten == false)
        }

        protected double wandleAbstandUm(string s)
        {
            LengthConverter len = new LengthConverter();
            // Parses a WPF length with the invariant culture; for example, "2cm" yields about
            // 75.59 logical pixels and "10" yields 10.
            return (double)len.ConvertFromInvariantString(s);
        }

        protected bool fuegeInhaltHinzu(UserControlBasisBemerkung userControlBasisBerichte, TextBlock txtblck, Type typ)
        {
            List<UserControlBasisBemerkung> liste = new List<UserControlBasisBemerkung>();
            // Each string returned here becomes one control of type typ. If there are none, the
            // original control is added unchanged instead.
            List<string> zeile = Formatierung.teileTextAuf(txtblck, userControlBasisBerichte);
            if (zeile.Count == 0)
            {
                liste.Add(userControlBasisBerichte);
            }
            try
            {
                for (int i = 0; i < zeile.Count; i++)
                {
                    string s = zeile[i];
                    // Virtual, so derived classes can change how a single line control is built.
                    UserControlBasisBemerkung inhalt = erstelleZeileninhalt(i, s, typ, userControlBasisBerichte);

                    // wieder auf Null setzen
                    inhalt.Margin = new Thickness(0, 0, 0, 0);
                    liste.Add(inhalt);
                } // for (int i = 0; i < zeile.Count; i++)
            }
            catch (OutOfMemoryException)
            {
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungAusgabeFehlerOutOfMemory"));
                // The flag is set and the method returns false before any line of this remark is
                // added to _listeElemente.
                _ausnahmeOutOfMemory = true;
            }
            if (_ausnahmeOutOfMemory == true)
            {
                return false;
            } // if (_ausnahmeOutOfMemory == true)

            // Elements are appended in line order; each one is cast to UserControlBasisBerichte.
            foreach (UserControlBasisBerichte ub in liste)
            {
                _listeElemente.ElementDazu(ub);
            }

            return liste.Count > 0; // text muss dargestellt werden ausser er ist zulang
        }

        protected virtual UserControlBasisBemerkung erstelleZeileninhalt(int zeile, string text, Type typ, UserControlBasisBemerkung userControlOriginal)
        {
            // typ must have a parameterless constructor and be a UserControlBasisBemerkung,
            // otherwise creation or the cast throws.
            UserControlBasisBemerkung inhalt = (UserControlBasisBemerkung)Activator.CreateInstance(typ);

            bool hatZeilenumbruch = false;
            // "\r\n" is checked before "\n", so both checks can apply. For example, "abc\r\n"
            // becomes "abc", and "abc\n\r\n" loses "\r\n" and then "\n", leaving "abc"; in both
            // cases the line-break flag is set.
            if (text.EndsWith("\r\n"))
            {
                hatZeilenumbruch = true;
                text = text.Substring(0, text.Length - "\r\n".Length);
            }
            if (text.EndsWith("\n"))
            {
                hatZeilenumbruch = true;
                text = text.Substring(0, text.Length - "\n".Length);
            }

            inhalt.text = text;
            inhalt.HatZeilenumbruch = hatZeilenumbruch;
            return inhalt;
        }

        private void initialisiereSeite(VmDruckBasis vm)
        {
            if (vm == null)
            {
                // Without a view model the page has no DataContext of its own.
                seite = new FixedPage
                {
                    Width = seitenBreite,
                    Height = seitenHoehe
                };
                return;
            }

            // DataContext inherits down the element tree, so bindings in the header, content and
            // footer resolve against vm.
            seite = new FixedPage
            {
                Width = seitenBreite,
                Height = seitenHoehe,
                DataContext = vm
            };
        }
    }
}
