using System;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Funktionen.Excel;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Mediator.Kommandos;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// ViewModel für die Eingabe Basalrate im Datenblatt.
    /// </summary>
    public class VmBasalrate : VmEingabeUntermaskenBasis
    {
        #region Eigenschaften
        #region Datenlistenfelder

        /// <summary>
        /// Loaded once per view model; the list is readonly and is not reloaded later.
        /// </summary>
        private readonly BasalrateIntervallListe _lstIntervall = Daten.AuswahlOptionen.Klassen.Insulintherapie.BasalrateIntervall.ladeListe();

        /// <summary>
        /// liste mit den möglichen Intervallen für BasalrateVerlauf
        /// </summary>
        public BasalrateIntervallListe lstIntervall
        {
            get { return _lstIntervall; }
        }

        #region Felder der Bindings an XAML-Datei

        private Basalrate _basalrate;

        /// <summary>
        /// Datensatz für die Basalrate
        /// <remarks>Bindungsdatenfeld</remarks>
        /// </summary>
        public Basalrate basalrate
        {
            get { return _basalrate; }
            set { _basalrate = value; }
        }

        private Basalrate _basalrateBearbeitung;
        /// <summary>
        /// Auswahl des Datensatzes, der bearbeitet werden soll - bisher oder empfohlen
        /// <remarks>Bindungsdatenfeld</remarks>
        /// </summary>
        public Basalrate basalrateBearbeitung
        {
            get { return _basalrateBearbeitung; }
            set
            {
                _basalrateBearbeitung = value;
                HinweisEigenschaftGeaendert("basalrateBearbeitung");
            }
        }


        private bisherEmpfohlen _bishEmpf;

        /// <summary>
        /// Indikator, für welchen Datensatz die aktuelle Modul geladen wurde - bisherige Therapie / empfohlene Therapie.
        /// <remarks>Bindungsdatenfeld</remarks>
        /// </summary>
        public bisherEmpfohlen bishEmpf
        {
            get { return _bishEmpf; }
            set
            {
                _bishEmpf = value;
                HinweisEigenschaftGeaendert("bishEmpf");
            }
        }

        #endregion
        #endregion Datenlistenfelder
        #endregion Eigenschaften

        #region RelayCommands

        private RelayCommand _kommandoUebernehmeTherapie;
        /// <summary>
        /// Kommando zum Aufruf der Übernahmen je nach Aufrufmodus (bisher / empfohlen)
        /// </summary>
        public RelayCommand kommandoUebernehmeTherapie
        {
            get
            {
                if (_kommandoUebernehmeTherapie == null)
                {
                    // The command is created lazily on first access from the current bishEmpf, so
                    // later changes to bishEmpf do not change the bound action. In "Bisher" mode
                    // it copies from an earlier examination, in "Empfohlen" mode it copies the
                    // previous therapy into the recommended one. Any other value leaves the
                    // command null.
                    switch (bishEmpf)
                    {
                        case bisherEmpfohlen.bisher:
                            _kommandoUebernehmeTherapie = new RelayCommand(uebernehmeTherapieLetzteUntersuchung);
                            break;
                        case bisherEmpfohlen.empfohlen:
                            _kommandoUebernehmeTherapie = new RelayCommand(uebernehmeTherapieBisher);
                            break;
                    }
                }
                return _kommandoUebernehmeTherapie;
            }
        }

        private RelayCommand _kommandoEintraegeLoeschen;
        /// <summary>
        /// Kommando zum Löschen der aktuellen Intervalleinträge (komplette Tabelle im Modul).
        /// </summary>
        public RelayCommand kommandoEintraegeLoeschen
        {
            get
            {
                if (_kommandoEintraegeLoeschen == null)
                {
                    _kommandoEintraegeLoeschen = new RelayCommand(loescheEintraege, basalrateVorhanden);
                }
                return _kommandoEintraegeLoeschen;
            }
        }

        private RelayCommand _kommandoGrafikBasalrate;
        /// <summary>
        /// Kommando zum Aufruf der Graphik-Darstellung des gewählten Basalrate-Datensatzes..
        /// </summary>
        public RelayCommand kommandoGrafikBasalrate
        {
            get
            {
                if (_kommandoGrafikBasalrate == null)
                {
                    _kommandoGrafikBasalrate = new RelayCommand(aufrufGrafikBasalrate, basalrateVorhanden);
                }
                return _kommandoGrafikBasalrate;
            }
        }

        private RelayCommand _kommandoExportBasalrate;
        /// <summary>
        /// Kommando zum Aufruf der Übernahmen der Tabelle mit Basalratewerten nach Excel zur weiteren Bearbeitung.
        /// </summary>
        public RelayCommand kommandoExportBasalrate
        {
            get
            {
                if (_kommandoExportBasalrate == null)
                {
                    _kommandoExportBasalrate = new RelayCommand(exportBasalrate, basalrateVorhanden);
                }
                return _kommandoExportBasalrate;
            }
        }
        #endregion

        /// <summary>
        /// ViewModel für den Datensatz der Basalrate der jeweiligen Untersuchung.
        /// </summary>
        /// <param name="vmDatenblattUebergeordnet">Zugehöriges, übergeordnetes Datenblatt-ViewModel.</param>
        public VmBasalrate(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // Direct cast: the parent's sub-form data must be a Basalrate record.
            this.basalrate = (Basalrate)(_vmDatenblattUebergeordnet.datenUntermaske);
            // The mode must be set before the switch below, which chooses the edited variant from
            // it.
            this.bishEmpf = _vmDatenblattUebergeordnet.aufrufEingabemaske.bishEmpf;
            
            // Auswahl des Datensatzes je nach Aufrufmodus (bisher u. empfohlen - nicht umkehrbar)
            switch (bishEmpf)
            {
                case bisherEmpfohlen.bisher:
                    this.basalrateBearbeitung = this.basalrate.basalrateBisher;
                    break;
                case bisherEmpfohlen.empfohlen:
                    this.basalrateBearbeitung = this.basalrate.basalrateEmpfohlen;
                    break;
            }
            // If bishEmpf matches neither case, basalrateBearbeitung stays null and this call
            // throws.
            this.basalrateBearbeitung.setzeTherapieListeNeu();
        }

        /// <summary>
        /// Übernahme der Therapie von einer Vorläuferuntersuchung ("letzte Untersuchung") zum ausgewählte Untersuchungsdatum.
        /// </summary>
        private void uebernehmeTherapieLetzteUntersuchung()
        {
            try
            {
                //erst mal die passende Übergabemethode für die Daten definieren und die entsprechende Datenliste mit allen Terminen nachladen
                if (lstTermineUntermaske == null)
                {
                    Basalrate.LadeDatenUebernahmeHandler handler = Basalrate.ladeDaten;
                    BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = handler;
                    lstTermineUntermaske = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet, typeof(Basalrate), basalrate.patnummer);
                }
                //dann sicherstellen, dass nur Datensätze aufgelistet werden, die bei den Datensätzen zum Aufrufzeitpunkt des Basalrate-Moduls vorkommen!  
                lstDatenUebernahme = lstTermineUntermaske.filtereFruehereTermine(basalrateBearbeitung.untersuchungsdatum);
                // Sortierung der Liste nach Datum sicherstellen
                if (lstDatenUebernahme == null)
                {
                    return;
                }
                else
                {
                    // Newest first, so the most recent earlier examination appears at the top of
                    // the selection.
                    lstDatenUebernahme.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);
                }
                // Auswahl Untersuchungsdatum und Übernahme in die Basalrate
                uebernehmeUntersuchung();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Übernahme der bisherigen in die empfohlene Therapie (in der aktuellen Untersuchung).
        /// </summary>
        private void uebernehmeTherapieBisher()
        {
            this.basalrate.uebernehmeTherapieBisher();
            // Switching the edited record to the recommended variant refreshes the bindings after
            // the copy.
            this.basalrateBearbeitung = this.basalrate.basalrateEmpfohlen;
        }

        /// <summary>
        /// Löschen aller vorhandenen Daten der aktuellen Therapievariante (bisher oder empfohlen).
        /// </summary>
        private void loescheEintraege()
        {
            if (MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungFrageLoeschenEintraegeBasalrate"),
                SprachDateien.ladeZeichenKetten("wbEintraegeLoeschen")).Equals(MessageBoxResult.Yes))
            {
                // Only the variant being edited is cleared; the other variant stays as it is.
                basalrateBearbeitung.loescheEintraege();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Steuerungsmethode (CanExecute) zur Erzeugung einer graphischen Darstellung der Variante, die bearbeitet wird; anzeigen nur bei vorhandenen Daten.
        /// </summary>
        /// <returns>bool</returns>
        private bool basalrateVorhanden()
        {
            // This is the CanExecute for delete, chart and export. They stay disabled while the
            // total basal rate is 0, for example an empty interval table.
            return basalrateBearbeitung.gesamtBasalrate > 0 ? true : false;
        }

        /// <summary>
        /// Aufruf des Fensters mit graphischer Darstellung der Werte der Tabelle.
        /// </summary>
        private void aufrufGrafikBasalrate()
        {
            FnstrGrafikBasalrate fnstrBas = new FnstrGrafikBasalrate();
            VmGrafikBasalrate vmBas = new VmGrafikBasalrate(this.basalrateBearbeitung, this._vmDatenblattUebergeordnet.stamm, bishEmpf);
            fnstrBas.DataContext = vmBas;
            fnstrBas.ShowDialog();
        }

        /// <summary>
        /// Funktion zur Übernahme der internen Daten nach Excel.
        /// </summary>
        private void exportBasalrate()
        {
            // The export uses the variant being edited, not both variants.
            new ExcelDataGrid(basalrateBearbeitung.erstelleDatenTabelle(), SprachDateien.ladeZeichenKetten("wbBasalrate"), true).ExportiereDatenNachExcel();
        }

        /// <summary>
        /// Übernahme der Therapiedaten der Basalrate bisher in die Basalrate bisher,
        /// je nach Aufruframodus - eine Übernahme in die Basalrate empfohlen ist vorher - als weiterer Befehl - ausdrücklich vorgesehen
        /// </summary>
        /// <param name="terminUebernahme">Datensatz des Untersuchungsdatums, das zur Übernahme ausgewählt wurde, kann auch NULL sein.</param>
        private void setzeAusgewaehlterDatensatzUebernahme(Termin terminUebernahme)
        {
            if (terminUebernahme != null)
            {
                _ausgewaehlterDatensatzUebernahme = terminUebernahme.basalrate;
                // Termin entries are loaded without Basalrate data at first. The data is loaded on
                // demand, then cached in the Termin and stored back in the selection list so a
                // second selection does not load it again.
                if (_ausgewaehlterDatensatzUebernahme == null) // es ist noch keine Daten vom Untersuchungsdatum vorhanden
                {// dann für dieses Untersuchungsdatum die Datensätze laden
                    _ausgewaehlterDatensatzUebernahme =
                        lstTermineUntermaske.holeTermin(terminUebernahme.untersuchungsDatum).basalrate;
                    // jetzt die Basisdaten im übergebenen Termin aufbauen (für absoluten Zugriff)
                    terminUebernahme.basalrate = (Basalrate)_ausgewaehlterDatensatzUebernahme;
                    //Termin in Liste aktualisieren
                    lstDatenUebernahme.fuegeHinzuOriginal(terminUebernahme);
                }
            }
            else
            {
                // A null Termin means the dialog was cancelled; clearing the field makes the
                // caller stop.
                _ausgewaehlterDatensatzUebernahme = null;
            }
        }

        /// <summary>
        /// Überschreiben der abstrakten Methode der Basisklasse.
        /// </summary>
        protected override void uebernehmeUntersuchung()
        {
            setzeAusgewaehlterDatensatzUebernahme(AufrufUebernahmeLetzteUntersuchung.RufeFensterUebernahmeUntersuchungAuf(lstDatenUebernahme));
            if (_ausgewaehlterDatensatzUebernahme == null)
            {// kein Untersuchungsdatum ausgewählt - Funktion nicht ausführen
                return;
            }
            basalrate.uebernehmeTherapieFruehereUntersuchung((Basalrate)_ausgewaehlterDatensatzUebernahme);
            // The copy always goes into the "bisher" variant, so the edited record switches to it
            // whatever the mode.
            this.basalrateBearbeitung = this.basalrate.basalrateBisher;     // für aktualisieren der Bindings und Filterung nach dem richtigen Datensatz
                                                                           // je nach Aufruframodus kann der bisher/empfohlen Datensatz durchaus bearbeitet werden.
        }

        /// <summary>
        /// Zur Zeit keine Validierung vorhaden!
        /// </summary>
        /// <returns>immer true</returns>
        public override bool validiereDaten()
        {
            return true;
        }
    }
}
