using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Funktionen.Protokollierung;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.ViewModels.ErfassungWert;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster.ErfassungWert;
using System;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels.Korrekturlauf
{
    /// <summary>
    /// ViewModel für Fenster "Korrekturlauf Datum"
    /// </summary>
    public abstract class VmKorrekturDatumBasis : VmDialogFensterBasis
    {
        /// <summary>
        /// Feld: Haupt-Datum vor Änderung
        /// </summary>
        private DateTime _datumVergleichOriginal;


        /// <summary>
        /// Anzeigetext im Fenster
        /// </summary>
        private string _beschriftung;

        /// <summary>
        /// Feld: Beschriftung Hauptdatum
        /// </summary>
        private string _beschriftungDatumVergleich;

        /// <summary>
        /// Bezeichnung des Patienten
        /// </summary>
        private string _bezeichnungName;

        /// <summary>
        /// Feld: Datum Haupteintrag
        /// </summary>
        private DateTime _datumVergleich;

        /// <summary>
        /// UnterListe mit allen Untersuchungen (Schlüssel: alter Eintrag, Wert: neuer, korrigierter Eintrag)
        /// </summary>
        private Dictionary<DateTime, DateTime> _lstUntersuchungen;

        /// <summary>
        /// Liste mit allen Untersuchungsdaten zum Vergleich
        /// </summary>
        private List<DateTime> _lstAlleTermine;

        /// <summary>
        /// Protokoll zur Differenz in den Datumsangaben
        /// </summary>
        private Protokoll _protokoll = new Protokoll();

        /// <summary>
        /// Kommando beim Klick auf Datum
        /// </summary>
        private RelayCommand _kommandoDatumAendern;

        /// <summary>
        /// Kommando beim Klick auf Datum Untersuchungsdatum
        /// </summary>
        private RelayCommand _kommandoDatumUntersuchungAendern;

        /// <summary>
        /// Feld: Anzeigetext im Fenster
        /// </summary>
        public string Beschriftung
        {
            get { return _beschriftung; }
            set
            {
                _beschriftung = value;
                HinweisEigenschaftGeaendert(nameof(Beschriftung));
            }
        }

        /// <summary>
        /// Feld: Beschriftung Hauptdatum
        /// </summary>
        public string BeschriftungDatumVergleich
        {
            get { return _beschriftungDatumVergleich; }
            set
            {
                _beschriftungDatumVergleich = value;
                HinweisEigenschaftGeaendert(nameof(BeschriftungDatumVergleich));
            }
        }

        /// <summary>
        /// Feld: Bezeichnung des Patienten
        /// </summary>
        public string BezeichnungName
        {
            get { return _bezeichnungName; }
            set
            {
                _bezeichnungName = value;
                HinweisEigenschaftGeaendert(nameof(BezeichnungName));
            }
        }

        /// <summary>
        /// Feld: Datum Haupteintrag
        /// </summary>
        public DateTime DatumVergleich
        {
            get { return _datumVergleich; }
            set
            {
                _datumVergleich = value;
                HinweisEigenschaftGeaendert(nameof(DatumVergleich));
            }
        }

        /// <summary>
        /// UnterListe mit allen Untersuchungen (Schlüssel: alter Eintrag, Wert: neuer, korrigierter Eintrag)
        /// </summary>
        public Dictionary<DateTime, DateTime> ListeUntersuchungen
        {
            get { return _lstUntersuchungen; }
            set
            {
                _lstUntersuchungen = value;
                HinweisEigenschaftGeaendert(nameof(ListeUntersuchungen));
            }
        }

        /// <summary>
        /// Liste mit allen Untersuchungsdaten zum Vergleich
        /// </summary>
        public List<DateTime> ListeAlleTermine => _lstAlleTermine;

        /// <summary>
        /// Protokoll zur Differenz in den Datumsangaben
        /// </summary>
        public Protokoll Protokoll
        {
            get { return _protokoll; }
            set { _protokoll = value; }
        }

        /// <summary>
        /// Kommando beim Klick auf Datum
        /// </summary>
        public RelayCommand KommandoDatumAendern
        {
            get
            {
                if (_kommandoDatumAendern is null)
                {
                    _kommandoDatumAendern = new RelayCommand(AendereDatum);
                }

                return _kommandoDatumAendern;
            }
        }

        /// <summary>
        /// Kommando beim Klick auf Datum Untersuchungsdatum
        /// </summary>
        public RelayCommand KommandoDatumUntersuchungAendern
        {
            get
            {
                if (_kommandoDatumUntersuchungAendern is null)
                {
                    _kommandoDatumUntersuchungAendern = new RelayCommand(this.AendereUntersuchungsdatum);
                }

                return _kommandoDatumUntersuchungAendern;
            }
        }

        /// <summary>
        /// Auswahl des Wörterbucheintrags für die Meldung
        /// </summary>
        protected abstract string WoerterbucheintragMeldung { get; }

        /// <summary>
        /// Auswahl des Wörterbucheintrags für die Meldungsüberschrift
        /// </summary>
        protected abstract string WoerterbucheintragMeldungUeberschrift { get; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="datum">Datum</param>
        /// <param name="lstUntersuchungen">UnterListe mit allen Untersuchungen</param>
        /// <param name="bezName">Bezeichnung des Patienten</param>
        /// <param name="lstAlleTermine">Liste mit den Originaldaten aller Termine</param>
        public VmKorrekturDatumBasis(DateTime datum, Dictionary<DateTime, DateTime> lstUntersuchungen, string bezName, List<DateTime> lstAlleTermine)
        {
            // The original date is kept so that only an actual change of the main date is logged
            // when the dialog closes.
            _datumVergleichOriginal = datum;
            DatumVergleich = datum;
            ListeUntersuchungen = lstUntersuchungen;
            BezeichnungName = bezName;
            _lstAlleTermine = lstAlleTermine;
        }

        /// <summary>
        /// Datum eingeben
        /// </summary>
        private void AendereDatum()
        {
            // Cancelling the input returns the current value, so the date stays as it was.
            DatumVergleich = rufeEingabeDatumAuf("wbAendernDatum", BeschriftungDatumVergleich, DatumVergleich);
        }

        /// <summary>
        /// Untersuchungsdatum ändern
        /// </summary>
        private void AendereUntersuchungsdatum()
        {
            // Key is the original examination date and identifies the row. Value is its current,
            // possibly already corrected, date.
            KeyValuePair<DateTime, DateTime> parameter = ((KeyValuePair<DateTime, DateTime>)KommandoDatumUntersuchungAendern.uebergabeParameter);
            bool datumKorrekt = false;
            DateTime datumNeu = parameter.Value;
            // The input repeats until a date is entered that is not among the original dates.
            // Cancelling, or re-entering the current value, leaves the row unchanged.
            while (!datumKorrekt)
            {
                DateTime tmp = rufeEingabeDatumAuf("wbAendernDatum", "wbUntersuchungsdatum", parameter.Value);
                if (tmp == parameter.Value)
                {
                    return;
                }
                else if (PruefeDatum(tmp))
                {
                    datumNeu = tmp;
                    datumKorrekt = true;
                }
            }
            // The key stays the original date, so later logging can still compare it with the
            // corrected value.
            ListeUntersuchungen[parameter.Key] = datumNeu;
            // A new dictionary is assigned so the property change notification fires. Changing an
            // entry in place raises no notification for the bound view.
            Dictionary<DateTime, DateTime> neueUnterListe = new Dictionary<DateTime, DateTime>();
            foreach (KeyValuePair<DateTime, DateTime> tmp in ListeUntersuchungen)
            {
                neueUnterListe.Add(tmp.Key, tmp.Value);
            }
            ListeUntersuchungen = neueUnterListe;
        }

        /// <summary>
        /// Neues Datum darf noch nicht existieren
        /// </summary>
        /// <param name="datum">zu prüfendes Datum</param>
        private bool PruefeDatum(DateTime datum)
        {
            bool datumKorrekt = true;
            // This is an exact DateTime comparison, time included, against the original dates
            // only. Corrected dates of other rows are not in this list. Example: with originals
            // 01.03 and 05.03, entering 05.03 is refused, but a date another row was corrected to
            // is accepted.
            if (_lstAlleTermine.Contains(datum))
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumDoppelt"));
                return false;
            }
            return datumKorrekt;
        }

        /// <summary>
        /// Erstellen des Protokolleintrages für Datumsänderung
        /// </summary>
        /// <param name="bezDatum">Bezeichnung der Überschrift</param>
        /// <param name="datumVorAenderung">Datum vor Änderung</param>
        /// <param name="datumNachAenderung">Datum nach Änderung</param>
        private void protokolliereAenderungDatum(string bezDatum, DateTime datumVorAenderung, DateTime datumNachAenderung)
        {
            Protokoll.FuegeZeileHinzu(
                ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbDatenintegritaetBereinigungProtokollDatumGeandert", new object[] {
                        bezDatum,
                        Umrechner.dateTimeToString(datumVorAenderung),
                        Umrechner.dateTimeToString(datumNachAenderung)
                    }
                )
            );
        }

        /// <summary>
        /// Fenster zur Eingabe eines Datums öffnen
        /// </summary>
        /// <param name="woerterbuchTitel">Name im Wörterbuch des Fenstertitels</param>
        /// <param name="woerterbuchBeschriftung">Name im Wörterbuch der Beschriftung</param>
        /// <param name="datum">Datum, welches eingegeben werden soll</param>
        /// <returns>Datumseingabe</returns>
        private DateTime rufeEingabeDatumAuf(string woerterbuchTitel, string woerterbuchBeschriftung, DateTime datum)
        {
            VmEingabeDatum viewModelEingabe = new VmEingabeDatum(SprachDateien.ladeZeichenKetten(woerterbuchTitel), SprachDateien.ladeZeichenKetten(woerterbuchBeschriftung), datum);
            FnstrEingabeDatum fnstrEingabe = new FnstrEingabeDatum { DataContext = viewModelEingabe };
            fnstrEingabe.ShowDialog();

            if (viewModelEingabe.dialogErgebnis.HasValue)
            {
                if (viewModelEingabe.dialogErgebnis.Value)
                {
                    return Umrechner.datetimeNullableToDatetime(viewModelEingabe.DatumEingabe);
                }
            }
            // The passed date is returned both when the input is cancelled and when the dialog
            // closes without a result.
            return datum;
        }

        /// <summary>
        /// Schliessen des Fensters  und Übernahme der Fensterwerte in die Felder des Hauptfensters
        /// </summary>
        protected override void schliesseFenster()
        {
            // If the check fails, a warning is shown and the dialog result stays unset, so the
            // window remains open for further correction.
            if (PruefeDatumsangaben())
            {
                // Protokollierung
                if (_datumVergleichOriginal != DatumVergleich)
                {
                    // The main date is logged only when it differs from the value passed to the
                    // constructor.
                    protokolliereAenderungDatum(BeschriftungDatumVergleich, _datumVergleichOriginal, DatumVergleich);
                }
                string bezUntersuchungsdatum = SprachDateien.ladeZeichenKetten("wbUntersuchungsdatum");
                foreach (KeyValuePair<DateTime, DateTime> zeile in ListeUntersuchungen)
                {
                    // Only rows whose corrected date differs from the original are logged.
                    if (zeile.Key != zeile.Value)
                    {
                        protokolliereAenderungDatum(bezUntersuchungsdatum, zeile.Key, zeile.Value);
                    }
                }

                dialogErgebnis = true;
            }
            else
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten(WoerterbucheintragMeldung), ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(WoerterbucheintragMeldungUeberschrift, new object[] { SprachDateien.ladeZeichenKetten("wbUntersuchungsdatum"), BeschriftungDatumVergleich }));
            }
        }
        /// <summary>
        /// Prüfung der Datumsanagabe auf Korrektheit
        /// </summary>
        /// <returns>Datumsangabe ist korrekt/falsch</returns>
        protected abstract bool PruefeDatumsangaben();
    }
}
