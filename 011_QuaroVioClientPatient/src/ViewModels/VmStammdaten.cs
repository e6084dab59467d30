using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Funktionen.Kopierer;
using QuaroVio.Mediator.Kommandos;
using Prism.Regions;
using System;
using System.IO;
using System.Linq;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// View Model für die Untermaske Stammdaten
    /// </summary>
    public class VmStammdaten : VmEingabeUntermaskenBasis
    {
        #region private Felder

        /// <summary>
        /// Aktuell möglich Status der Patienten.
        /// </summary>
        private readonly StatusBehandlungListe _aktuelleStatus = StatusBehandlung.ladeListe();

        /// <summary>
        /// Aktuelle möglichen DMP-Teilnahmen der Patienten.
        /// </summary>
        private readonly DMPTeilnahmeListe _dmpTeilnahme = DMPTeilnahme.ladeListe();

        /// <summary>
        /// Aktuell möglichen Geschlechtsbeschreibungen.
        /// </summary>
        private readonly GeschlechtListe _lstGeschlecht = Geschlecht.ladeListe();

        /// <summary>
        /// Interne Zwischenspeicherung der Beteuenden Ärzte in:
        /// lstBetreuendeAerzte (public).
        /// </summary>
        private BetreuenderArztListe _lstBetreuendeAerzte;

        /// <summary>
        /// Interne Zwischenspeicherung der Länder in:
        /// LstLaenderAnschrift (public).
        /// </summary>
        private LandListe _lstLaenderAnschrift;

        /// <summary>
        /// Interne Zwischenspeicherung der Diabetestypen in:
        /// LstDiabTypen (public).
        /// </summary>
        private DiabTypListe _lstDiabTypen;

        /// <summary>
        /// Interne Zwischenspeicherung der Patienten-Stammdaten (Property "stamm" public).
        /// </summary>
        private Stamm _stamm;

        /// <summary>
        /// Interne Zwischenspeicherung des aktuellen Empfängers in:
        ///  aktuellerEmpfaenger (public).
        /// </summary>
        private EmpfaengerArzt _aktuellerEmpfaenger;

        // RelayCommand-Felder

        private RelayCommand _statusGeaendertKommando;
        private RelayCommand _kommandoUntertypDiabetes;
        private RelayCommand _kommandoUntertypDiabetesMonogen;
        private RelayCommand _kommandoAdressNotizen;
        private RelayCommand _kommandoArztbriefempfaengerZuordnen;
        private RelayCommand _kommandoArztbriefempfaengerBearbeiten;
        private RelayCommand _kommandoArztbriefempfaengerLoeschen;
        private RelayCommand _kommandoBetreuenderArztLoeschen;
        private RelayCommand _kommandoBetreuendeAerzte;
        private RelayCommand _kommandoKostentraegerZuordnen;
        private RelayCommand _kommandoKostentraegerLoeschen;
        private RelayCommand _kommandoKostentraegerBearbeiten;
        private RelayCommand _kommandoHauptversicherterWiePatient;
        private RelayCommand _dmpTeilnahmeGeaendertKommando;
        private RelayCommand _kommandoAnzeigeHlaAnleitung;

        #endregion private Felder

        #region public Properties (Daten)

        /// <summary>
        /// Liefert eine StatusBehandlungListe zurück - enthält alle aktuell möglichen Behandlungsstatus.
        /// </summary>
        public StatusBehandlungListe aktuelleStatus => _aktuelleStatus;

        /// <summary>
        /// Liste der MöglichenBetreuenden Ärzte aus der DB.
        /// </summary>
        public BetreuenderArztListe lstBetreuendeAerzte
        {
            get => _lstBetreuendeAerzte;
            set
            {
                _lstBetreuendeAerzte = value;
                HinweisEigenschaftGeaendert("lstBetreuendeAerzte");
            }
        }

        /// <summary>
        /// Enthält eine liste der möglichen (gültigen) DMP-Teilnahmen.
        /// </summary>
        public DMPTeilnahmeListe dmpTeilnahme => _dmpTeilnahme;

        /// <summary>
        /// Liste mit den möglichen Ländern des Patienten in der Postalischen Adresse.
        /// </summary>
        public LandListe LstLaenderAnschrift
        {
            get => _lstLaenderAnschrift;

            set
            {
                _lstLaenderAnschrift = value;
                // Kein HinweisEigenschaftGeaendert und keine Prüfung hier, da nicht direkt vom Benutzer veränderbar.
            }
        }

        /// <summary>
        /// Liste der möglichen Diabetestypen.
        /// </summary>
        public DiabTypListe LstDiabTypen
        {
            get => _lstDiabTypen;

            set
            {
                _lstDiabTypen = value;
                HinweisEigenschaftGeaendert("LstDiabTypen");
            }
        }

        /// <summary>
        /// Liefert die Geschlechtsauswahlliste zurück.
        /// </summary>
        public GeschlechtListe lstGeschlecht => _lstGeschlecht;

        /// <summary>
        /// Hält den aktuellen Stammdaten des vom BasisViewModel verwalteten Patienten.
        /// </summary>
        public Stamm stamm
        {
            get => _stamm;
            set
            {
                _stamm = value;
                //Keine Hinweise, da der Patient von "außen" (z.B. wechselnden Patienten durch den Bediener) verändert werden kann.
            }
        }

        #endregion public Properties (Daten)

        #region public Properties (einfache RelayCommands)

        /// <summary>
        /// Enthält eine referenz auf die Methode "statusGeaendert()".
        /// </summary>
        public RelayCommand statusGeaendertKommando
        {
            get
            {
                if (_statusGeaendertKommando == null)
                {
                    _statusGeaendertKommando = new RelayCommand(statusGeaendert);
                }

                return _statusGeaendertKommando;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "waehleUntertypDiabetesAus()".
        /// </summary>
        public RelayCommand kommandoUntertypDiabetes
        {
            get
            {
                if (_kommandoUntertypDiabetes == null)
                {
                    _kommandoUntertypDiabetes = new RelayCommand(waehleUntertypDiabetesAus);
                }

                return _kommandoUntertypDiabetes;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "waehleUntertypDiabetesMonogenAus()".
        /// </summary>
        public RelayCommand kommandoUntertypDiabetesMonogen
        {
            get
            {
                if (_kommandoUntertypDiabetesMonogen == null)
                {
                    _kommandoUntertypDiabetesMonogen = new RelayCommand(waehleUntertypDiabetesMonogenAus);
                }

                return _kommandoUntertypDiabetesMonogen;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "rufeAdressNotizenAuf()".
        /// </summary>
        public RelayCommand KommandoAdressNotizen
        {
            get
            {
                if (_kommandoAdressNotizen == null)
                {
                    _kommandoAdressNotizen = new RelayCommand(rufeAdressNotizenAuf);
                }

                return _kommandoAdressNotizen;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "arztbriefempfaengerZuordnen()".
        /// </summary>
        public RelayCommand kommandoArztbriefempfaengerZuordnen
        {
            get
            {
                if (_kommandoArztbriefempfaengerZuordnen == null)
                {
                    _kommandoArztbriefempfaengerZuordnen = new RelayCommand(arztbriefempfaengerZuordnen);
                }

                return _kommandoArztbriefempfaengerZuordnen;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "arztbriefempfaengerBearbeiten()".
        /// </summary>
        public RelayCommand kommandoArztbriefempfaengerBearbeiten
        {
            get
            {
                if (_kommandoArztbriefempfaengerBearbeiten == null)
                {
                    _kommandoArztbriefempfaengerBearbeiten = new RelayCommand(
                        arztbriefempfaengerBearbeiten, empfaengerIstAusgewaehlt);
                }

                return _kommandoArztbriefempfaengerBearbeiten;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "arztbriefempfaengerLoeschen()".
        /// </summary>
        public RelayCommand kommandoArztbriefempfaengerLoeschen
        {
            get
            {
                if (_kommandoArztbriefempfaengerLoeschen == null)
                {
                    _kommandoArztbriefempfaengerLoeschen = new RelayCommand(
                        arztbriefempfaengerLoeschen, empfaengerIstAusgewaehlt);
                }

                return _kommandoArztbriefempfaengerLoeschen;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "betreuendenArztLoeschen()".
        /// </summary>
        public RelayCommand kommandoBetreuendenArztLoeschen
        {
            get
            {
                if (_kommandoBetreuenderArztLoeschen == null)
                {
                    _kommandoBetreuenderArztLoeschen = new RelayCommand(
                        betreuendenArztLoeschen, patientHatBetreuendenArzt);
                }

                return _kommandoBetreuenderArztLoeschen;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "auswahlBetreuendeAerzte()".
        /// </summary>
        public RelayCommand kommandoBetreuendeAerzte
        {
            get
            {
                if (_kommandoBetreuendeAerzte == null)
                {
                    _kommandoBetreuendeAerzte = new RelayCommand(auswahlBetreuendeAerzte);
                }

                return _kommandoBetreuendeAerzte;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "kostentraegerZuordnen()".
        /// </summary>
        public RelayCommand kommandoKostentraegerZuordnen
        {
            get
            {
                if (_kommandoKostentraegerZuordnen == null)
                {
                    _kommandoKostentraegerZuordnen = new RelayCommand(kostentraegerZuordnen);
                }

                return _kommandoKostentraegerZuordnen;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "kostentraegerLoeschen()".
        /// </summary>
        public RelayCommand kommandoKostentraegerLoeschen
        {
            get
            {
                if (_kommandoKostentraegerLoeschen == null)
                {
                    _kommandoKostentraegerLoeschen = new RelayCommand(kostentraegerLoeschen, patientHatKostentraeger);
                }

                return _kommandoKostentraegerLoeschen;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "kostentraegerBearbeiten()".
        /// </summary>
        public RelayCommand kommandoKostentraegerBearbeiten
        {
            get
            {
                if (_kommandoKostentraegerBearbeiten == null)
                {
                    _kommandoKostentraegerBearbeiten = new RelayCommand(kostentraegerBearbeiten, patientHatKostentraeger);
                }

                return _kommandoKostentraegerBearbeiten;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "setzeHauptversicherterWiePatient()".
        /// </summary>
        public RelayCommand kommandoHauptversicherterWiePatient
        {
            get
            {
                if (_kommandoHauptversicherterWiePatient == null)
                {
                    _kommandoHauptversicherterWiePatient = new RelayCommand(setzeHauptversicherterWiePatient);
                }

                return _kommandoHauptversicherterWiePatient;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "dmpTeilnahmeGeaendert()".
        /// </summary>
        public RelayCommand dmpTeilnahmeGeaendertKommando
        {
            get
            {
                if (_dmpTeilnahmeGeaendertKommando == null)
                {
                    _dmpTeilnahmeGeaendertKommando = new RelayCommand(dmpTeilnahmeGeaendert);
                }

                return _dmpTeilnahmeGeaendertKommando;
            }
        }

        /// <summary>
        /// Enthält eine referenz auf die Methode "anzeigeHlaAnleitung()".
        /// </summary>
        public RelayCommand kommandoAnzeigeHlaAnleitung
        {
            get
            {
                if (_kommandoAnzeigeHlaAnleitung == null)
                {
                    _kommandoAnzeigeHlaAnleitung = new RelayCommand(anzeigeHlaAnleitung);
                }

                return _kommandoAnzeigeHlaAnleitung;
            }
        }

        #endregion public Properties (einfache RelayCommands)

        #region public Properties (Allgemein)

        /// <summary>
        /// Zwischenspeicherung des aktuellen Empfängers.
        /// </summary>
        public EmpfaengerArzt aktuellerEmpfaenger
        {
            get => _aktuellerEmpfaenger;

            set
            {
                _aktuellerEmpfaenger = value;
                HinweisEigenschaftGeaendert("aktuellerEmpfaenger");
                // kein validieren, da keine Eingabeelemente mit dieser Prop verbunden sind (=> keine manuelle Änderungsmöglichkeit durch den Benutzer.)
            }
        }

        #endregion public Properties (Allgemein)

        #region public Methoden (Konstruktion)

        /// <summary>
        /// Konstruktor für das View-Model der Stammdaten-Untermaske.
        /// </summary>
        /// <param name="st">Stammdaten des Patienten der bearbeitet wird.</param>
        /// <param name="vmDatenblattUebergeordnet">ViewModel der Hauptansicht (bzw. des Hauptmoduls - für den DP-Client in der Regel Datenblatt.xaml)
        /// nötig um ei Elemente in der Hauptansicht zu aktualisieren - z.B. sperren oder entsperren.</param>
        public VmStammdaten(Stamm st, VmDatenblatt vmDatenblattUebergeordnet)
        {
            // Both fields refer to the same object; the methods below use one or the other
            // depending on the call.
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            stamm = st;
            // The country list is loaded with the patient's stored value, so the current country
            // also appears in the selection.
            LstLaenderAnschrift = Land.ladeLaenderAnschrift(stamm.landFaul.holeSpeicherwert());

            // Es siod nur neue Diabetesuntertypen als Auswahl möglich.
            LstDiabTypen = DiabTyp.LadeDiabetestypenDateneingabe(stamm.diabetestypFaul.holeSpeicherwert());
            lstBetreuendeAerzte = BetreuenderArzt.ladeBetreuendeAerzte();
        }

        #endregion public Methoden (Konstruktion)

        #region private Methoden (Ereignisverarbeitung - erhalten Nachrichten über Prism.EventAggregator)

        /// <summary>
        /// Empfängt "EmpfaengerAuswahlZuordnung" - wenn der Benutzer einen Empfänger zugeordnet hat.
        /// </summary>
        /// <param name="empfaenger">Enthält die Nachricht.</param>
        public void beimZuordnenEmpfaenger(EmpfaengerAuswahlZuordnung empfaenger)
        {
            // Detach first, so each assignment from the search module adds exactly one recipient.
            // This pairs with the Unsubscribe/Subscribe in arztbriefempfaengerZuordnen.
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<EmpfaengerAuswahlZuordnung>>()
                .Unsubscribe(beimZuordnenEmpfaenger);

            stamm.lstArztbriefempfaenger.Add(EmpfaengerArzt.ladeArztbriefempfaenger(
                empfaenger.empfaengerAuswahlID));
            // Assigning a freshly built list to lstArztbriefempfaenger swaps the reference, so
            // bindings watching that property see the change. Adding to the existing list alone
            // does not replace the reference.
            EmpfaengerArztListe eal = new EmpfaengerArztListe();
            eal.AddRange(stamm.lstArztbriefempfaenger);
            stamm.lstArztbriefempfaenger = eal;
            // Sorting runs on the new list after it has been assigned, so the stored list is the
            // sorted one.
            stamm.lstArztbriefempfaenger.sortiereNachname();
        }

        /// <summary>
        /// Empfängt "EmpfaengerAktualisierung" - wenn der Benutzer in der allgemeinen Suche einen Eintrag in der Datenbank aktualisiert hat.
        /// Die Aktualisierung wird entgegengenommen und der Empfänger (soweit vorhanden) in der lstEmpfaenger Liste aktualsiert.
        /// </summary>
        /// <param name="empfaengerAuswahl">Wrapper mit aktualisierten Empfänger.</param>
        public void aktualisiereEmpfaenger(
            EmpfaengerAktualisierung empfaengerAuswahl)
        {
            // The handler detaches itself, so a later update from another caller does not reach
            // this patient unless editing was started again.
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<EmpfaengerAktualisierung>>()
                .Unsubscribe(aktualisiereEmpfaenger);
            aktuellerEmpfaenger = empfaengerAuswahl.empfaengerAuswahl;
            // The copy is taken before the list is rebuilt. It then serves as the key to find the
            // matching entry in the new list.
            EmpfaengerArzt kopieEmpfaenger = BasisDatenKopierer.erstelleKopie<EmpfaengerArzt>(aktuellerEmpfaenger);
            EmpfaengerArztListe eal = new EmpfaengerArztListe();
            eal.AddRange(stamm.lstArztbriefempfaenger);
            eal.aktualisiereEmpfaenger(aktuellerEmpfaenger);
            stamm.lstArztbriefempfaenger = eal;
            // Points the selection at the element that now lives in the new list rather than at
            // the object received in the message. This keeps Edit and Delete working on the stored
            // entry. The result can be null if no entry matches, and then both commands become
            // disabled.
            aktuellerEmpfaenger = stamm.lstArztbriefempfaenger.holeEmpfaenger(kopieEmpfaenger);

            stamm.lstArztbriefempfaenger.sortiereNachname();
        }

        /// <summary>
        /// Enthält das aktualisierte Kostenträger aus dem Modul Suche (wurde über die Ereignisverarbeitung erhalten).
        /// </summary>
        /// <param name="kostentraegerAuswahl">Der aktualisierte Kostenträger.</param>
        private void aktualisiereKostentraeger(KostentraegerAktualisierung kostentraegerAuswahl)
        {
            // The subscription is one-shot. It is renewed on every call to
            // kostentraegerBearbeiten.
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<KostentraegerAktualisierung>>()
                .Unsubscribe(aktualisiereKostentraeger);
            stamm.kostentraeger = kostentraegerAuswahl.kostentraegerAuswahl;
        }

        /// <summary>
        /// Empfängt die Nachricht über zuordnung des Kostenträgers aus dem Modul Suche (für diesen Patienten).
        /// </summary>
        /// <param name="kostentraegerZuordnung">Enthält den Kostenträger.</param>
        private void beimZuordnenKostentraeger(KostentraegerAuswahlZuordnung kostentraegerZuordnung)
        {
            // The subscription is one-shot. It is renewed on every call to kostentraegerZuordnen.
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<KostentraegerAuswahlZuordnung>>()
                .Unsubscribe(beimZuordnenKostentraeger);
            stamm.kostentraeger = kostentraegerZuordnung.kostentraeger;
        }

        /// <summary>
        /// Empfängt die Nachricht über Aktualisierung des Textes der Adressnotizen.
        /// </summary>
        /// <param name="memoText">Enthält den Text.</param>
        public void aktualisiereAdressNotiz(MemofeldAktualisierung memoText)
        {
            // The subscription is one-shot. It is renewed on every call to rufeAdressNotizenAuf,
            // so only the answer to the current call writes into AdressNotizen.
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<MemofeldAktualisierung>>().Unsubscribe(aktualisiereAdressNotiz);
            stamm.AdressNotizen = memoText.wert;
        }

        #endregion private Methoden (Ereignisverarbeitung - erhalten Nachrichten über Prism.EventAggregator)

        #region private Methoden (Kommandos)

        /// <summary>
        /// Verarbeitet die Aktion beim Ändern des Patienten-Status.
        /// Entfernt den TodesTag wenn der Patient nicht als verstorben gekennzeichnet ist.
        /// </summary>
        private void statusGeaendert()
        {
            // Called after each status change. Leaving a date of death on a patient who is not
            // deceased would produce contradictory master data.
            stamm.leereTodesTagBeiNichtVerstorben();
        }

        /// <summary>
        /// Ruf das Bearbeitungselement für Änderungen am Memofeld "adressNotizen" auf.
        /// Die aktuelle AdressNotizen wird mit dem Memofeld für Notizen dem aufgerufenen Bearbeitungs-Element übergeben.
        /// </summary>
        private void rufeAdressNotizenAuf()
        {
            try
            {
                // Moving the focus first lets a pending input in the current control be written
                // back before the notes are passed on.
                verschiebeFokus();

                // The subscription must be in place before the memo module opens, otherwise its
                // reply would be lost.
                PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<MemofeldAktualisierung>>().Subscribe(aktualisiereAdressNotiz);
                // Hands over the current notes and the address text-block category. The result
                // arrives later through aktualisiereAdressNotiz.
                _vmDatenblattUebergeordnet.RufeModulMemofeldBearbeitenAuf(new MemofeldBearbeiten(stamm.AdressNotizen, TextbausteineKategorie.AdressNotizen), "FrmDatenblatt", "MnDatenblatt");
            }
            catch (Exception ex)
            {
                // The error goes to two reporting paths, a notification and the normal error
                // message.
                BenachrichtigungFehler.meldung(ex);
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
        }

        #region Generische grafische Bedienelemnte / weitere Fenster

        /// <summary>
        /// Ruft das zuständige Bearbeitungsfenster für die Diabetesuntertypen auf (normale Typen nach DMP)
        /// und kopiert die Auswahl direkt in das Patienten-Objekt => nur neue Diabetesuntertypen können ausgewählt werden.
        /// </summary>
        private void waehleUntertypDiabetesAus()
        {
            // The window gets the current chronic conditions and the current diabetes type. Its
            // result replaces the list completely.
            stamm.chronischeErkrankungen = AufrufDiabetesUntertypen.rufeFensterDiabetesUntertypenAufEingabe(
                stamm.chronischeErkrankungen, stamm.diabetestypFaul.Wert);
        }

        /// <summary>
        /// Ruft das zuständige Bearbeitungsfenster für die Diabetesuntertypen für monogene Diabetestypen auf.
        ///Die Auswahl wird direkt in das Patienten-Objekt übernommen => nur neue Diabetesuntertypen können ausgewählt werden.
        /// </summary>
        private void waehleUntertypDiabetesMonogenAus()
        {
            // The same window, for monogenic types. The two additional true flags select that
            // mode.
            stamm.chronischeErkrankungen = AufrufDiabetesUntertypen.rufeFensterDiabetesUntertypenAufEingabe(
                stamm.chronischeErkrankungen, stamm.diabetestypFaul.Wert, true, true);
        }

        /// <summary>
        /// Verarbeitet die Aktion beim Ändern der DMP-Teilnahme des Patienten.
        /// </summary>
        private void dmpTeilnahmeGeaendert()
        {
            // Called after each change to care programme participation, so dependent fields are
            // checked at once.
            stamm.pruefeDmpTeilnahme();
        }

        #endregion Generische grafische Bedienelemnte / weitere Fenster

        #region Allgemeine Funktionen

        /// <summary>
        /// Ruft das Bearbeitungselement für das Zuordnen eines Empfängers für den Patienten auf.
        /// </summary>
        private void arztbriefempfaengerZuordnen()
        {
            try
            {
                // Unsubscribe before Subscribe, so opening the search twice does not register the
                // handler twice and add the recipient twice.
                PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<EmpfaengerAuswahlZuordnung>>()
                    .Unsubscribe(beimZuordnenEmpfaenger);
                PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<EmpfaengerAuswahlZuordnung>>()
                    .Subscribe(beimZuordnenEmpfaenger);
                rufeEmpfaengerAuswahlAuf("MdlSucheEmpfaengerZuordnung");
            }
            catch (Exception ex)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Ruft das Bearbeitungselement für das bearbeiten eines bestehenden Arztbriefempfängers des Patienten auf.
        /// </summary>
        private void arztbriefempfaengerBearbeiten()
        {
            // Unsubscribe before Subscribe keeps at most one registration. The subscription is set
            // up even when the method returns early below.
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<EmpfaengerAktualisierung>>()
                .Unsubscribe(aktualisiereEmpfaenger);
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<EmpfaengerAktualisierung>>()
                .Subscribe(aktualisiereEmpfaenger);
            try
            {
                // Button wird durch Commands normnalerweise - gesperrt 
                // wenn aktuellerEmpfaenger == null, deshalb keine weitere Prüfung nötig!
                if (aktuellerEmpfaenger == null)
                {
                    return;
                }

                // The record is reloaded from the database. The editor therefore gets current data
                // together with the lock state, not the copy held in the list.
                EmpfaengerArzt empfaengerAktualisiert = EmpfaengerArzt.ladeArztbriefempfaenger(
                    aktuellerEmpfaenger.arztID, out bool datensatzGesperrt);
                // A locked record shows the lock window instead of the editor.
                if (datensatzGesperrt)
                {
                    AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(aktuellerEmpfaenger);
                    return;
                }

                // The editor replies through EmpfaengerAktualisierung, which
                // aktualisiereEmpfaenger handles.
                RufeAnderesModulAufGenerisch(new CmdZeigeModulEingabeWeitere("MdlEmpfaenger", "FrmArztbriefempfaenger", "MnEmpfaenger"),
                            new EmpfaengerAuswahlBearbeitung(
                                empfaengerAktualisiert, modusBearbeitung.bearbeiten),
                            "FrmDatenblatt",
                            "MnDatenblatt", _vmUebergeordnet);
            }
            catch (Exception ex)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Baut den aktuell zugeordneten Arztbrief-Empfänger aus dem Patienten aus.
        /// Die alte Liste wird geschlossen und eine neue ohne den bisher zugeordneten Empfängern aufgebaut.
        /// </summary>
        private void arztbriefempfaengerLoeschen()
        {
            try
            {
                if (aktuellerEmpfaenger != null)
                {
                    // The recipient is removed from the old list first. The remainder is then
                    // copied into a new list, so the property reference changes and the view
                    // refreshes.
                    EmpfaengerArztListe eal = new EmpfaengerArztListe();
                    // Remove matches by the list's equality rule. If aktuellerEmpfaenger is not in
                    // the list, the list keeps the same content.
                    stamm.lstArztbriefempfaenger.Remove(aktuellerEmpfaenger);
                    eal.AddRange(stamm.lstArztbriefempfaenger);
                    stamm.lstArztbriefempfaenger = eal;
                }
            }
            catch (Exception ex)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Ruft das Bearbeitungselement für das Zuordnen des Kostentägers für den Patienten auf.
        /// </summary>
        private void kostentraegerZuordnen()
        {
            // Unsubscribe before Subscribe, so repeated opening of the search never assigns the
            // insurer twice.
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<KostentraegerAuswahlZuordnung>>()
                .Unsubscribe(beimZuordnenKostentraeger);
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<KostentraegerAuswahlZuordnung>>()
                .Subscribe(beimZuordnenKostentraeger);
            // The currently assigned insurer is passed to the search. The chosen one comes back
            // through beimZuordnenKostentraeger.
            RufeAnderesModulAufGenerisch(new CmdZeigeModulSuche("MdlSucheKostentraegerZuordnung", "FrmKostentraegerUebersicht", "MnKostentraegerUebersicht"), new KostentraegerAuswahlZuPatient()
            {
                kostentraegerZugeordnet = stamm.kostentraeger
            }, "FrmDatenblatt", "MnDatenblatt", _vmDatenblattUebergeordnet);
        }

        /// <summary>
        /// Entfernt den Kostenträger des Patienten (ersetzt ihn durch einen leeren Kostenträger).
        /// </summary>
        private void kostentraegerLoeschen()
        {
            // Id 0 marks "no insurer": patientHatKostentraeger returns false for it, which
            // disables Edit and Delete.
            stamm.kostentraeger = new Kostentraeger(0);
        }

        /// <summary>
        /// Ruft das Bearbeitungselement für Bearbeitung des Kostenträgers für den Patienten auf.
        /// </summary>
        private void kostentraegerBearbeiten()
        {
            // Unsubscribe before Subscribe keeps a single registration. It is set up before the
            // guard; a locked record drops it again below.
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<KostentraegerAktualisierung>>()
                .Unsubscribe(aktualisiereKostentraeger);
            PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<KostentraegerAktualisierung>>()
                .Subscribe(aktualisiereKostentraeger);
            try
            {
                // Button wird durch Commands normnalerweise - gesperrt wenn stamm.kostentraeger == null, deshalb keine weitere Prüfung nötig!
                if (!patientHatKostentraeger())
                {
                    return;
                }

                // The insurer is reloaded to get current data and its lock state. A locked record
                // opens the lock window instead of the editor.
                Kostentraeger kostentraegerAktualisiert = Kostentraeger.ladeKostentraeger(
                    stamm.kostentraeger.kostentraegerId, out bool datensatzGesperrt);
                if (datensatzGesperrt)
                {
                    PrismObjekte.eventAggregator.GetEvent<Prism.Events.PubSubEvent<KostentraegerAktualisierung>>()
                        .Unsubscribe(aktualisiereKostentraeger);
                    AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(stamm.kostentraeger);
                    return;
                }

                RufeAnderesModulAufGenerisch(new CmdZeigeModulEingabeWeitere("MdlKostentraeger", "FrmKostentraeger", "MnKostentraeger"),
                           new KostentraegerAuswahlBearbeitung(
                               kostentraegerAktualisiert, modusBearbeitung.bearbeiten),
                           "FrmDatenblatt",
                           "MnDatenblatt", _vmUebergeordnet);
            }
            catch (Exception ex)
            {
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Leert die Felder des aktuellen betreuenden Arztes.
        /// </summary>
        private void betreuendenArztLoeschen()
        {
            // Setting null before the new empty object makes sure the property really changes,
            // even if the setter compares values.
            stamm.betreuenderArzt = null;
            // An empty physician takes the place of null, so later accesses such as
            // idBetreuenderArzt in auswahlBetreuendeAerzte do not run into null.
            stamm.betreuenderArzt = new BetreuenderArzt("");
        }

        /// <summary>
        /// Ruft den Dialog der Betreuenden Ärzte auf und aktualisiert die Daten des aktuellen Betreuenden Arztes im Patienten.
        /// </summary>
        private void auswahlBetreuendeAerzte()
        {
            // The dialog may add, change or delete physicians, so the list is reloaded afterwards.
            AufrufBetreuendeAerzte.RufeFensterBetreuendeAerzteAuf();

            lstBetreuendeAerzte = BetreuenderArzt.ladeBetreuendeAerzte();
            // Matching is done by id against the reloaded list, so the patient is given the fresh
            // object with the current data. This assumes stamm.betreuenderArzt is not null.
            BetreuenderArzt suchergebnis = lstBetreuendeAerzte.Where(x => x.idBetreuenderArzt
                == stamm.betreuenderArzt.idBetreuenderArzt).FirstOrDefault();

            // Im Fall, dass der aktuelle betreuende Arzt aus der Liste (nach der Auswahl) gelöscht wurde soll die anzeige neu besetzt werden
            if (suchergebnis == null)
            {
                stamm.betreuenderArzt = new BetreuenderArzt("");
            }
            else
            {
                stamm.betreuenderArzt = suchergebnis;
            }
        }

        /// <summary>
        /// Aktualisiert die Anschrift des Versicherers, wenn der Benutzer die "Wie Patient" Option wählt.
        /// </summary>
        private void setzeHauptversicherterWiePatient()
        {
            // Copies the patient's details into the main policyholder; the logic lives in Stamm.
            stamm.setzeHauptversicherterWiePatient();
        }

        /// <summary>
        /// Ruft die Anzeige der Hilfe - Anleitung auf, welche die sprachabhängige xps-Datei mit der Beschreibung anzeigt.
        /// </summary>
        private void anzeigeHlaAnleitung()
        {
            // The guide is searched in the "Unterlagen" subfolder of the configured directory. The
            // file name carries a language placeholder, which is replaced according to the user's
            // language setting.
            string path = Path.Combine(Konfiguration.ladeEinstellung("DirectoryPath"), "Unterlagen\\");
            string anleitung = SprachAbhaengigeFunktionen.holeNameDateiSprachabhaengig(
                BenutzerKonfiguration.LadeSpracheinstellung(),
                path,
                "hla-anleitung-#<?>#.xps");
            AufrufAnzeigeHilfe aufrufAnzeigeHilfe = new AufrufAnzeigeHilfe();
            // path is combined again with the language-specific file name returned.
            aufrufAnzeigeHilfe.RufeAnzeigeHilfeAuf(Path.Combine(path, anleitung));
        }

        #endregion Allgemeine Funktionen

        /// <summary>
        /// Prüft ob ein Empfänger existiert und liefert als Ergebnis true wenn ja, false wenn nicht.
        /// </summary>
        /// <returns>True (Button aktiv) wenn ja, False (Button inaktiv) wenn nicht.</returns>
        private bool empfaengerIstAusgewaehlt()
        {
            // CanExecute for editing and deleting a letter recipient.
            return aktuellerEmpfaenger != null;
        }

        /// <summary>
        /// Prüft ob der Patient einen Kostenträger hat (gesetzt wurde, nicht null ist und die ID grösser 0 ist) und liefert das Ergebnis zurück; true wenn ja, false wenn nicht.
        /// </summary>
        /// <returns>True (Button aktiv) wenn ja, False (Button inaktiv) wenn nicht.</returns>
        private bool patientHatKostentraeger()
        {
            // CanExecute for editing and deleting the insurer. Id 0 counts as empty, as set by
            // kostentraegerLoeschen.
            return stamm.kostentraeger != null && stamm.kostentraeger.kostentraegerId > 0;
        }

        /// <summary>
        /// Prüft ob der Patient einen aktuellen Betreuenden Arzt hat (gesetzt wurde, nicht null ist und die ID grösser 0 ist) und liefert das Ergebnis zurück; true wenn ja, false wenn nicht.
        /// </summary>
        /// <returns>True (Button aktiv) wenn ja, False (Button inaktiv) wenn nicht.</returns>
        private bool patientHatBetreuendenArzt()
        {
            // CanExecute for deleting the physician. An empty BetreuenderArzt("") counts as
            // unassigned only if its id is not above 0.
            return stamm.betreuenderArzt != null && stamm.betreuenderArzt.idBetreuenderArzt > 0;
        }

        #endregion private Methoden (Kommandos)

        #region Methoden (Daten-Validierung (Logik) - aus Basisinterface-Befehlen)

        /// <summary>
        /// Prüft die Eingabe (= Änderung an Stammdaten Patient).
        /// </summary>
        /// <returns>Liefert das Ergebnis der Validierung der Stammdaten.</returns>
        public override bool validiereDaten()
        {
            // Validation is delegated entirely to the master data. The argument true is passed
            // through unchanged.
            return stamm.validierung(true);
        }

        #endregion Methoden (Daten-Validierung (Logik) - aus Basisinterface-Befehlen)
    }
}
