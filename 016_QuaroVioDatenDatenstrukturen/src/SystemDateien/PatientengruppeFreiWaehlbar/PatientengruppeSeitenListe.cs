/*
 * Keeps a list of patient group pages that together form a freely chosen patient group search,
 * along with the selected search elements, the date range and a flag. Selection events from the
 * pages go through the element handler, which caps the number of selected elements and then sets a
 * fresh list copy so that bound views are notified. A search is built in order: the pages are
 * checked with pruefeSeite, texts for missing or non-numeric inputs are gathered, and
 * aktivierteElemente then puts four fixed patient fields first and adds the activated elements of
 * every page. Date range changes from the view model are passed on to the subscribers of this
 * list.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar
{
    using QuaroVio.Allgemein.EreignisArgumente;
    using QuaroVio.Allgemein.Funktionen;
    using QuaroVio.Allgemein.Funktionen.Meldungen;
    using QuaroVio.Allgemein.Funktionen.Zeichenketten;
    using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element;
    using QuaroVio.Daten.EreignisArgumente;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Liste der Patientengruppen nach Themenblocken und Seitennummern
    /// </summary>
    [CollectionDataContract(Name = "optionenPatientengruppeSeite", Namespace = "")]
    public class PatientengruppeSeitenListe : List<PatientengruppeSeite>, INotifyPropertyChanged
    {
        #region Delegates
        public delegate void ZeitraumGeaendertEventHandler(object sender, PatientengruppeZeitraumGeaendertEventArgs e);

        #endregion

        #region Instanz-Variablen

        /// <summary>
        /// Starts as an empty list, so counting and checking work before any element has been
        /// chosen.
        /// </summary>
        PatientengruppeElementListe _ausgewaehlteElementeListe = new PatientengruppeElementListe();

        /// <summary>
        /// Has no initial value and stays null until it is set from outside.
        /// </summary>
        PatientengruppeElementListe _listeAusgewaehlteElemente;

        DateTime _datumVon;

        DateTime _datumBis;

        bool _sucheEingeschraenktZeitraumNichtDagewesen;

        #endregion

        #region Eigenschaften

        public PatientengruppeElementListe listeAusgewaehlteElemente
        {
            get
            {
                return _listeAusgewaehlteElemente;
            }

            set
            {
                this._listeAusgewaehlteElemente = value;
                this.HinweisEigenschaftGeaendert("listeAusgewaehlteElemente");
            }
        }

        /// <summary>
        /// Liste der ausgewählten Suchelemente
        /// </summary>
        public PatientengruppeElementListe ausgewaehlteElementeListe
        {
            get
            {
                return this._ausgewaehlteElementeListe;
            }

            set
            {
                this._ausgewaehlteElementeListe = value;
                this.HinweisEigenschaftGeaendert("ausgewaehlteElementeListe");
            }
        }

        /// <summary>
        /// von-Datumswert des Untersuchungszeitraumes
        /// </summary>
        public DateTime datumVon
        {
            get
            {
                return _datumVon;
            }

            // Unlike the two list properties, these date setters raise no PropertyChanged.
            set
            {
                _datumVon = value;
            }
        }

        /// <summary>
        /// bis-Datumswert des Untersuchungszeitraumes
        /// </summary>
        public DateTime datumBis
        {
            get
            {
                return _datumBis;
            }

            set
            {
                _datumBis = value;
            }
        }

        public bool sucheEingeschraenktZeitraumNichtDagewesen
        {
            get
            {
                return _sucheEingeschraenktZeitraumNichtDagewesen;
            }

            set
            {
                _sucheEingeschraenktZeitraumNichtDagewesen = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event für einen geänderten Abfragezeitraum
        /// </summary>
        public event ZeitraumGeaendertEventHandler ZeitraumGeaendert;

        /// <summary>
        /// Hinweis auf eine geänderte Eigenschaft
        /// </summary>
        /// <param name="eigenschaft"></param>
        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }

        /// <summary>
        /// Gewähltes Patientengruppen-Element einer Seite verarbeiten
        /// </summary>
        /// <param name="sender">Auslösendes Objekt</param>
        /// <param name="e">Ereignis-Argumente</param>
        /// <returns>Elemented erfolfreich gewählt oder nicht?</returns>
        public bool PatientengruppeSeitenListe_PatientengruppeElementGewaehlt(object sender, PatientengruppeElementGewaehltEventArgs e)
        {
            // When the flag is set, the element is added. When it is not set, the element is
            // removed whether or not it is in the list.
            if (e.elementHinzugefuegt)
            {
                // An element that is already selected is removed and added again, so the list
                // never holds it twice and the size limit is not tested.
                if (this.ausgewaehlteElementeListe.PruefeElementVorhanden(e.gewaehltesElement))
                {
                    this.ausgewaehlteElementeListe.EntferneElement(e.gewaehltesElement);
                    this.ausgewaehlteElementeListe.Add(e.gewaehltesElement);
                }
                else
                {
                    // A new element is refused with a warning once nine are held. Returning false
                    // tells the caller the choice did not take effect.
                    if (this.ausgewaehlteElementeListe.Count == 9)
                    {
                        MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungPatientengruppeFreiWaehlbarKriterienMaximal", 8));
                        return false;
                    }

                    this.ausgewaehlteElementeListe.Add(e.gewaehltesElement);
                }
            }
            else
            {
                this.ausgewaehlteElementeListe.EntferneElement(e.gewaehltesElement);
            }

            // Copies into a new list instance and assigns it through the property, so
            // PropertyChanged fires with a new reference. Bindings that ignore in-place changes to
            // the same list then still refresh.
            PatientengruppeElementListe temp = new PatientengruppeElementListe();
            temp.AddRange(this.ausgewaehlteElementeListe);

            this.ausgewaehlteElementeListe = temp;

            return true;
        }

        /// <summary>
        /// Event von der Patientengruppe bei einem gewählten Zeitraum auslösen
        /// </summary>
        /// <param name="sender">VM der Patientengruppen</param>
        /// <param name="e">Argumente: Datum von</param>
        public void VmPatientengruppeFreiWaehlbar_ZeitraumGeaendert(object sender, PatientengruppeZeitraumGeaendertEventArgs e)
        {
            // Passes the view model's arguments on unchanged but names this list as the sender.
            ZeitraumGeaendert(this, e);
        }

        /// <summary>
        /// Anzahl der ausgewählten Elemente für Patientengruppenfreiwählbar
        /// </summary>
        /// <returns>Anzahl de rausgewählten Elemente</returns>
        public int anzahlElementeAusgewaehlt()
        {
            return this.ausgewaehlteElementeListe.Count;
        }

        /// <summary>
        /// Suche mit den ausgewählten Elementen möglich?
        /// </summary>
        /// <returns>true: Suche möglich</returns>
        public bool sucheMoeglich()
        {
            // Whether a search is possible depends only on the selected elements, not on the
            // per-page checks in pruefeSeite.
            return this.ausgewaehlteElementeListe.inhalteOkay();
        }

        /// <summary>
        /// Auflistung über alle Seiten der Patientengruppen-Auswahl nach den gewählten Elementen erstellen
        /// </summary>
        /// <returns>Liste der Patientengruppen-Elemente</returns>
        public PatientengruppeElementListe aktivierteElemente()
        {
            // These four fields (patient number, first name, last name, examination date) always
            // lead the result, ahead of any page elements, and do not depend on the user's
            // selection.
            PatientengruppeElementListe ergebnis = new PatientengruppeElementListe
            {
                new PatientengruppeElementWeiteresFeld
                {
                    woerterbuchLang = "wbPatientennummer",
                    standardFeld = true,
                    abfrageFeld = "diab.pat_nr",
                    elementAktiviert = true
                },
                new PatientengruppeElementWeiteresFeld
                {
                    woerterbuchLang = "wbVorname",
                    standardFeld = true,
                    zeichenkettenKonvertierung = true,
                    abfrageFeld = "diab.vorname",
                    elementAktiviert = true
                },
                new PatientengruppeElementWeiteresFeld
                {
                    woerterbuchLang = "wbNachname",
                    standardFeld = true,
                    zeichenkettenKonvertierung = true,
                    abfrageFeld = "diab.name",
                    elementAktiviert = true
                },
                new PatientengruppeElementWeiteresFeld
                {
                    woerterbuchLang = "wbUntersuchungsdatum",
                    standardFeld = true,
                    datumsFeld = true,
                    abfrageFeld = "verl.auf_dat",
                    elementAktiviert = true
                }
            };

            // Walks the pages in list order and adds the search elements of each activated
            // element. One element can add several entries through ladeElementeFuerSuche.
            this.ForEach(x =>
            {
                x.elementListe.Where(y => y.elementAktiviert).ToList().ForEach(z =>
                {
                    ergebnis.AddRange(z.ladeElementeFuerSuche());
                });
            });

            // Runs once on the combined list, so it also covers the four fixed fields at the
            // front.
            ergebnis.BearbeiteListeFuerSuche();

            return ergebnis;
        }

        /// <summary>
        /// Eingaben zu den Suchkriterien für alle Seiten prüfen
        /// </summary>
        /// <returns>true: Inhalte der Abfragekriterien sind okay</returns>
        public bool pruefeSeite()
        {
            // Starts as false, so an empty page list reports not okay.
            bool okay = false;
            foreach (var item in this)
            {
                // Stops at the first page that fails. For example, with pages 1, 2 and 3 where
                // page 2 fails, page 3 is never checked and false is returned.
                okay = this.pruefeSeite(item.schluessel);
                if (!okay)
                {
                    break;
                }
            }

            return okay;
        }

        /// <summary>
        /// Eingaben zu den Suchkriterien prüfen
        /// </summary>
        /// <param name="seite">Seite, die geprüft werden soll</param>
        /// <returns>true: Inhalte der Abfragekriterien sind okay</returns>
        public bool pruefeSeite(int seite)
        {
            // Stays true when no page has this key, so an unknown page number passes the check.
            bool ergebnisPruefung = true;
            bool tempErgebnis = true;
            // Every element of every matching page is checked with no early exit. A single failing
            // element makes the result false, and later passing elements cannot set it back to
            // true.
            this.Where(x => x.schluessel == seite).ToList().ForEach(y =>
            {
                y.elementListe.ForEach(z =>
                {
                    tempErgebnis = z.inhaltAbfrageOkay();
                    if (!tempErgebnis)
                    {
                        ergebnisPruefung = tempErgebnis;
                    }
                });
            });

            return ergebnisPruefung;
        }

        /// <summary>
        /// Fehlende Suchkriterien zusammenstellen
        /// </summary>
        /// <param name="seite">Patientengruppenseite</param>
        /// <returns></returns>
        public string fehlendeSuchkriterien(int seite)
        {
            string temp = "";
            // Gathers two blocks for each page with this key: first the active elements with
            // missing content, then the elements that failed numeric validation.
            this.Where(x => x.schluessel == seite).ToList().ForEach(y =>
            {
                temp += this.fehlendeSuchkriterien("wbSuchkriteriumFehlt", y.elementListe, x => !x.inhaltOkay && !x.validierungNumerischFehlgeschlagen && x.elementAktiviert);
                // The line break depends on the text gathered so far, including earlier matching
                // pages. If nothing precedes it, the numeric block starts without an empty line.
                temp += (!string.IsNullOrEmpty(temp) ? Environment.NewLine : "") + this.fehlendeSuchkriterien("wbNumerischNicht", y.elementListe, x => !x.inhaltOkay && x.validierungNumerischFehlgeschlagen);
            });

            return temp;
        }

        #endregion

        /// <summary>
        /// Fehlende Suchkriterien zusammenstellen
        /// </summary>
        /// <param name="woerterbuchEintrag">Wörterbucheintrag</param>
        /// <param name="listeElemente">Liste der Existierenden Option-Elemente in der Patientengruppe</param>
        /// <param name="funktionFilter">Funktion für die Filterung</param>
        /// <returns>fehlende Suchkriterien</returns>
        private string fehlendeSuchkriterien(string woerterbuchEintrag, PatientengruppeElementListe listeElemente, Func<PatientengruppeElementBasis, bool> funktionFilter)
        {
            string ergebnis = "";
            // The filter decides which group an element falls into. The two calls above differ in
            // the numeric validation flag, so an element lacking content shows up in only one of
            // the two blocks.
            List<PatientengruppeElementBasis> temp = listeElemente.Where(funktionFilter).ToList();

            // When nothing matches, the result is an empty string with no heading, so the caller
            // adds nothing for that group.
            if (temp.Count > 0)
            {
                // The heading comes from the language files and is followed by a line break. After
                // it, each failing element adds its own text in list order.
                ergebnis = SprachDateien.ladeZeichenKetten(woerterbuchEintrag) + Environment.NewLine;
                temp.ForEach(x =>
                {
                    ergebnis += x.textElementNichtOkay();
                });
            }

            return ergebnis;
        }

        #region Hilfsklassen

        /// <summary>
        /// Event für geänderte Eigenschaften (INotifyPropertyChanged-Interface)
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
