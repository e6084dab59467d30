/*
 * Lets the user confirm an examination appointment for the sensor data that were read in, or
 * create a new one inside the allowed date window. The constructor only stores the lists, the
 * current appointment date, the read period and the master data it receives. When a new
 * appointment is created, a nested appointment dialog runs first. Its date is then checked against
 * the read period widened by 30 days on each side, and a fitting date becomes the selected
 * appointment. Setting the dialog result to true marks the choice as confirmed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Kultur;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels.TerminAnlegen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// https://visualstudiomagazin.de/Artikel/2019/02/MVVM-mit-Prism-Teil7
    /// </summary>
    [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer")]
    public class VmAuswahlDatumUebernahme:VmDialogFensterBasis
    {
        private TerminListe _listeTermineAuswahl;
        private TerminListe _listeTermineAlle;
        private Termin _ausgewaehlterTermin;
        private DateTime _terminAktuell;
        /// <summary>
        /// Item1 is the start and Item2 the end of the period the data cover; both bounds frame the
        /// accepted window for new appointments.
        /// </summary>
        private Tuple<DateTime, DateTime> _zeitraumDatenEingelesen;
        private Daten.Datenstrukturen.Strukturen.struktStammdaten _stammdaten;

        public TerminListe listeTermineAuswahl
        {
            get => _listeTermineAuswahl;
            private set => _listeTermineAuswahl = value;
        }

        public TerminListe listeTermineAlle
        {
            get { return _listeTermineAlle; }
            private set { _listeTermineAlle = value; }
        }

        /// <summary>
        /// The confirm command's can-execute check reads this value, so the command is enabled only
        /// once an appointment is set.
        /// </summary>
        public Termin ausgewaehlterTermin
        {
            get => _ausgewaehlterTermin;
            set
            {
                _ausgewaehlterTermin = value;
                HinweisEigenschaftGeaendert(nameof(ausgewaehlterTermin));
            }
        }

        public DateTime terminAktuell
        {
            get { return _terminAktuell; }
            private set { _terminAktuell = value; }
        }

        public Tuple<DateTime, DateTime> zeitraumDatenEingelesen
        {
            get => _zeitraumDatenEingelesen;
            private set => _zeitraumDatenEingelesen = value;
        }

        /// <summary>
        /// Rebuilt on every read from terminAktuell; it uses the same message text as the warnings
        /// raised for a rejected new date.
        /// </summary>
        public string hinweisZeitraum
        {
            get { return erstelleTextHinweisZeitraum(terminAktuell); }
        }

        public Daten.Datenstrukturen.Strukturen.struktStammdaten stammdaten
        {
            get { return _stammdaten; }
            private set { _stammdaten = value; }
        }

        private RelayCommand _kommandoAuswahlTermin;
        /// <summary>
        /// Created on first access and cached, so every binding shares one command instance.
        /// </summary>
        public RelayCommand kommandoAuswahlTermin
        {
            get
            {
                if (_kommandoAuswahlTermin == null)
                {
                    _kommandoAuswahlTermin = new RelayCommand(
                        terminAuswaehlen,
                        istTerminAusgewaehlt);
                }

                return _kommandoAuswahlTermin;
            }
        }

        private RelayCommand _kommandoAnlegenNeuenTermin;

        public RelayCommand kommandoAnlegenNeuenTermin
        {
            get 
            {
                if (_kommandoAnlegenNeuenTermin == null)
                {
                    _kommandoAnlegenNeuenTermin = new RelayCommand(
                        neuenTerminAnlegen);
                }

                return _kommandoAnlegenNeuenTermin;
            }
        }

        /// <summary>
        /// Dialog zur Auswahl und Übernahme des Untersuchungsdatum aufrufen
        /// enthält die Regelungen zur Übernahmeauswahl des Datums der Untersuchung
        /// </summary>
        public VmAuswahlDatumUebernahme(TerminListe termineAuswahlListe, TerminListe listeAlleTermine, DateTime aktuellerTermin, Tuple<DateTime, DateTime> zeitraumEinlesen,
            Daten.Datenstrukturen.Strukturen.struktStammdaten stamm)
        {
            listeTermineAuswahl = termineAuswahlListe;
            terminAktuell = aktuellerTermin;
            zeitraumDatenEingelesen = zeitraumEinlesen;
            listeTermineAlle = listeAlleTermine;
            stammdaten = stamm;
        }

        /// <summary>
        /// Fills the message template with the period start, the period end and the given date as
        /// short date strings, plus 30, the same day margin the range check in neuenTerminAnlegen
        /// applies.
        /// </summary>
        private string erstelleTextHinweisZeitraum(DateTime datum)
        {
            return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungZeitraumSensordatenPasstNicht",
                new object[]
                {
                    zeitraumDatenEingelesen.Item1.ToShortDateString(),
                    zeitraumDatenEingelesen.Item2.ToShortDateString(),
                    datum.ToShortDateString(),
                    30
                });
        }

        /// <summary>
        /// Termin auswählen
        /// </summary>
        private void terminAuswaehlen()
        {
            // Setting the dialog result to true is the only place this view model reports a
            // confirmed choice; both the command and a newly created appointment end here.
            dialogErgebnis = true;
        }

        private void neuenTerminAnlegen()
        {
            // The nested dialog gets the end of the read period as its starting date, together
            // with the master data and the full appointment list.
            VmTerminAnlegenVerlauf vm = new VmTerminAnlegenVerlauf(zeitraumDatenEingelesen.Item2, 
                AuflistungenVerlauf.artUntersuchung.sensordatenAuswerten, 
                stammdaten,
                listeTermineAlle,
                AuflistungenZeitstrahl.ArtUntersuchungNeuAnlegen.kommtAnUndBleibtGespeichert);

            // Fensterobjekt instanzieren
            FnstrTerminAnlegen fenster = new FnstrTerminAnlegen { DataContext = vm };

            // Fenster anzeigen
            fenster.ShowDialog();

            // If the dialog was cancelled, returned false or produced no date, the method ends
            // silently with no warning and no selection.
            if (vm.dialogErgebnis.HasValue)
            {
                if (vm.dialogErgebnis.Value)
                {
                    if (vm.datumTerminAnlegen.HasValue)
                    {
                        DateTime dateTime = vm.datumTerminAnlegen.Value;

                        // Example: a period from 10 June to 20 June accepts dates from 11 May to
                        // 20 July; 25 July fails the upper check, and both failing branches show
                        // the same warning.
                        if (dateTime >= zeitraumDatenEingelesen.Item1.AddDays(-30))
                        {
                            if (dateTime <= zeitraumDatenEingelesen.Item2.AddDays(30))
                            {
                                // The new appointment is flagged as not yet stored in the
                                // database, and art and artOriginal both start with the type
                                // chosen in the dialog.
                                ausgewaehlterTermin = new Termin
                                {
                                    untersuchungsDatum = dateTime,
                                    art = vm.artUntersuchung,
                                    artOriginal = vm.artUntersuchung,
                                    datenTerminInDatenbank = false,
                                    signatur = Signatur.ErmittleSignatur(vm.artExtern)
                                };

                                // The appointment is assigned first, so it is already set when the
                                // result turns true.
                                terminAuswaehlen();
                            }
                            else
                            {
                                MeldungWarnung.meldung(erstelleTextHinweisZeitraum(dateTime));
                            }
                        }
                        else
                        {
                            MeldungWarnung.meldung(erstelleTextHinweisZeitraum(dateTime));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wurde ein Termin ausgewählt
        /// </summary>
        private bool istTerminAusgewaehlt()
        {
            return ausgewaehlterTermin != null;
        }
    }
}
