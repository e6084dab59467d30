/*
 * Backs the system settings screen. The constructor loads many fixed option lists once, loads one
 * Diction record into Datensatz and subscribes merkeVorherigesViewModel to the
 * EreignisAnhaeufungViewModel event. Commands either open modal dialogs or swap the Prism regions
 * "MenueBereich" and "ArbeitsBereich" to a sub-view, such as import settings or a profile editor.
 * Before such a swap, this instance is published together with the names FrmSystemeinstellungen
 * and MnSystemmenue. Profile editors report back through a ProfilAktualisierung subscription:
 * rufeProfileAuf registers aktualisiereProfil, and aktualisiereProfil removes itself before
 * refreshing the affected list. Saving writes Datensatz, updates shared values in
 * Application.Current.Properties, and then either restarts the application or closes the module.
 */
#region +using
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Windows;
using System.Windows.Controls.Ribbon;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.PluginInstallation;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.Funktionen.Ressourcenverwaltung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen.SchemaDateinameBenennung;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Hintergrund;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator;
using QuaroVio.Daten.Funktionen.Kopierer;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Client.DialogFenster.Fenster;
using Prism.Events;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
#endregion

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    /// <summary>
    /// ViewModel für die Systemeinstellungen
    /// </summary>
    public class VmSystemeinstellungen : VmDatenEingabeEinzeiligBasis
    {
        #region +variablen
        /// <summary>
        /// Set to true only in datenSpeichern, when the background colour has changed. At the end
        /// of saving it decides between restarting the application and simply closing the module.
        /// </summary>
        private bool _istNeustartnotwendig;
        /// <summary>
        /// Filled at the end of the constructor by ladeLandliste. It must come after Datensatz is
        /// loaded, because one branch of ladeLandliste reads the country stored in Datensatz.
        /// </summary>
        private LandListe _lstLaender;
        /// <summary>
        /// This and the other readonly option lists are loaded once in the constructor and never
        /// replaced afterwards. The non-readonly profile lists, in contrast, are reassigned through
        /// their properties after profiles are added, edited or deleted.
        /// </summary>
        private readonly JahrSWEETListe _listeJahreSWEETBenchmarking;
        private readonly AusrichtungListe _lstRechtsLinks;
        private readonly ArztbriefLayoutListe _lstArztbriefLayout;
        private readonly EinstellungArztbriefExportDokumenteListe _listeEinstellungenArztbriefExportDokumente;
        private readonly ArztbriefArtListe _lstArtArztbrief;
        private SchemaDateinameBenennungExportListe _listeSchemataBenennungExport;
        /// <summary>
        /// Replaced through lstProfileZusammenfassung after an edit or deletion, so that the
        /// setter's change notification reaches the bound controls.
        /// </summary>
        private ZusammenfassungProfilListe _lstProfileZusammenfassung;
        /// <summary>
        /// Replaced through lstProfileGrafik after adding, editing or deleting a graph profile, so
        /// that the bound table is refreshed by the setter's notification.
        /// </summary>
        private GrafikProfilListe _lstProfileGrafik;
        private readonly DatensicherungZeitpunktListe _lstDatensicherungZeitpunkt;
        private readonly DictionSDSBlutdruckListe _lstSDSBlutdruck;
        private readonly DictionSDSTabelleListe _lstSDSTabelle;
        private readonly DictionFormelGFRListe _formelnGfr;
        private readonly DictionPumpeBerechnungRichtungListe _lstPumpeBerechnungRichtung;
        private readonly TerminArtListe _lstArtVerlaufUntersuchung;
        /// <summary>
        /// Starts as an empty list and is replaced in the constructor by the profiles of Datensatz.
        /// On save it is handed back to Datensatz.aktualisiereProfile, so edits in the grid are
        /// stored with the record.
        /// </summary>
        private ProfileHintergrundListe _lstEingabeprofile;
        private readonly HintergrundfarbeListe _lstHintergrundfarben;
        private readonly DictionArtLesegeraetListe _lstArtLesegeraet;
        /// <summary>
        /// Two variants of the port list: the full list and the one from ladeListeNurTastatur. Each
        /// is loaded once and exposed through its own property.
        /// </summary>
        private readonly DictionPortLesegeraetListe _lstPortLesegeraet;
        private readonly DictionPortLesegeraetListe _lstPortLesegeraetNurTastatur;
        /// <summary>
        /// The settings record edited by the whole screen. Commands write into it directly,
        /// datenSpeichern stores it, and holeDatenobjekt hands it to the base class.
        /// </summary>
        private Diction _datensatz;
        /// <summary>
        /// Starts from the colour stored in the user configuration. At save time,
        /// Hintergrundfarbe.hatSichWertGeaendert compares the current choice against the stored one
        /// to decide whether a restart is needed.
        /// </summary>
        private Hintergrundfarbe _hintergrundfarbe;
        /// <summary>
        /// Held only in this view model and starts as false. If it is true at save time, the shared
        /// background field list is rebuilt from the profiles.
        /// </summary>
        private bool _eingabeprofilAlleAnderenHintergrund;
        /// <summary>
        /// Each command field stays null until its property is read for the first time. After that,
        /// the cached instance is returned.
        /// </summary>
        private RelayCommand _kommandoAnwenderVerwaltung;
        private RelayCommand _kommandoAnzeigeFehlanmeldungen;
        private RelayCommand _kommandoSignaturVerwaltung;
        private RelayCommand _kommandoImportEinstellungen;
        private RelayCommand _kommandoProxyEinstellungen;
        private RelayCommand _kommandoPostleitzahl;
        private RelayCommand _kommandoPatientenzahlen;
        private RelayCommand _kommandoAuswahlDruckerEtiketten;
        private RelayCommand _kommandoProfilBearbeiten;
        private RelayCommand _kommandoProfilLoeschen;
        private RelayCommand _kommandoProfilHinzufuegen;
        private RelayCommand _kommandoAlleFelderVordergrund;
        private RelayCommand _kommandoProfilInfo;
        private RelayCommand _kommandoEingabeprofilDeaktiviert;
        private RelayCommand _pfadDDocAuswahlKommando;
        private RelayCommand _kommandoInstallationPluginSmartPix;
        private RelayCommand _dateiAuswahlKommando;
        #endregion
        #region ++Eigenschaften
        /// <summary>
        /// Wert: Aktuelle Liste der Länder zur Auswahl
        /// </summary>
        public LandListe lstLaender
        {
            get { return this._lstLaender; }
            set { this._lstLaender = value;}
        }

        /// <summary>
        /// Eigenschaft: Liste möglicher Jahre für das SWEET Benchmarking
        /// </summary>
        public JahrSWEETListe ListeJahreSWEETBenchmarking
        {
            get { return this._listeJahreSWEETBenchmarking; }
        }

        /// <summary> 
        /// Eigenschaft: Aktuelle Liste der Ausrichtungen zur Auswahl  
        /// </summary> 
        public AusrichtungListe lstRechtsLinks 
        { 
            get { return this._lstRechtsLinks; } 
        } 

        /// <summary>
        /// Eigenschaft: Aktuelle Liste der Layouts für Arztbriefe
        /// </summary>
        public ArztbriefLayoutListe LstArztbriefLayout
        {
            get { return this._lstArztbriefLayout; }
        }

        /// <summary>
        /// Eigenschaft: Liste der Einstellungen für Exportdokumente Arztbriefe
        /// </summary>
        public EinstellungArztbriefExportDokumenteListe ListeEinstellungenArztbriefExportDokumente
        {
            get { return this._listeEinstellungenArztbriefExportDokumente; }
        }

        /// <summary>
        /// Eigenschaft: Aktuelle Liste der Arten von Arztbriefen
        /// </summary>
        public ArztbriefArtListe LstArtArztbrief
        {
            get { return this._lstArtArztbrief; }
        }

        /// <summary>
        /// Eigenschaft: Liste möglicher Schemata der Dateinamenbenennung beim Export.
        /// </summary>
        public SchemaDateinameBenennungExportListe ListeSchemataBenennungExport
        {
            get { return this._listeSchemataBenennungExport; }
        }

        /// <summary>
        /// Eigenschaft: Ist die Liste der Profile der Zusammenfassung
        /// </summary>
        public ZusammenfassungProfilListe lstProfileZusammenfassung
        {
            get { return this._lstProfileZusammenfassung; }
            set
            {
                this._lstProfileZusammenfassung = value;
                // The notification is raised on every assignment, including the
                // null-then-same-list sequence in aktualisiereZusammenfassungProfil.
                HinweisEigenschaftGeaendert("lstProfileZusammenfassung");
            }
        }

        /// <summary>
        /// Eigenschaft: Ist die Liste der Profile der Grafiktabelle
        /// </summary>
        public GrafikProfilListe lstProfileGrafik
        {
            get { return this._lstProfileGrafik; }
            set
            {
                this._lstProfileGrafik = value;
                HinweisEigenschaftGeaendert("lstProfileGrafik");
            }
        }


        /// <summary>
        /// Eigenschaft: Datensicherung Lade- möglichkeiten
        /// </summary>
        /// <value>The LST _ datensicherung zeitpunkt.</value>
        public DatensicherungZeitpunktListe LstDatensicherungZeitpunkt
        {
            get { return this._lstDatensicherungZeitpunkt; }
        }

        /// <summary>
        /// Eigenschaft: Liste der SDS-Einstellungen für den Blutdruck
        /// </summary>
        /// <value>The lst SDS blutdruck.</value>
        public DictionSDSBlutdruckListe lstSDSBlutdruck
        {
            get { return this._lstSDSBlutdruck; }
        }

        /// <summary>
        /// Eigenschaft: Liste der SDS-Einstellungen für Tabellen
        /// </summary>
        /// <value>The lst SDS tabelle.</value>
        public DictionSDSTabelleListe lstSDSTabelle
        {
            get { return this._lstSDSTabelle; }
        }

        /// <summary>
        /// Eigenschaft: Liste der Formeln zur GFR-Berechnung
        /// </summary>
        public DictionFormelGFRListe formelnGfr
        {
            get { return this._formelnGfr; }
        }


        /// <summary>
        /// Eigenschaft: Unterstützung der Pumpenberechnung bei Natrium und Chlorid
        /// </summary>
        public DictionPumpeBerechnungRichtungListe lstPumpeBerechnungRichtung
        {
            get { return this._lstPumpeBerechnungRichtung; }
        }

        /// <summary>
        /// Eigenschaft: Liste möglicher Arten von Verlaufsuntersuchungen (ohne Telefon)
        /// </summary>
        public TerminArtListe lstArtVerlaufUntersuchung
        {
            get { return this._lstArtVerlaufUntersuchung; }
        }


        /// <summary>
        /// Eigenschaft: Liste der Hintergrundeinstellungen
        /// </summary>
        public ProfileHintergrundListe lstEingabeprofile
        {
            get { return this._lstEingabeprofile; }
            set
            {
                this._lstEingabeprofile = value; 
                this.HinweisEigenschaftGeaendert("lstEingabeprofile"); 
            }
        }

        /// <summary>
        /// Eigenschaft: Liste der möglichen Farben
        /// </summary>
        public HintergrundfarbeListe lstHintergrundfarben
        {
            get { return this._lstHintergrundfarben; }
        }

        /// <summary>
        /// Eigenschaft: Liste der Arten von Lesegeräten
        /// </summary>      
        public DictionArtLesegeraetListe lstArtLesegeraet
        {
            get { return this._lstArtLesegeraet; }
        }

        /// <summary>
        /// Eigenschaft: Liste aller Ports zur Auswahl des USB-Ports des Lesegeräts
        /// </summary>      
        public DictionPortLesegeraetListe lstPortLesegeraet
        {
            get { return this._lstPortLesegeraet; }
        }

        /// <summary>
        /// Eigenschaft: Liste aller Ports nur für Tastatureingabe unterstützten Ports zur Auswahl des 
        /// USB-Ports des Lesegeräts
        /// </summary>      
        public DictionPortLesegeraetListe lstPortLesegeraetNurTastatur
        {
            get { return this._lstPortLesegeraetNurTastatur; }
        }

        /// <summary>
        /// Eigenschaft: Der gerade aktuell im Bearbeitung befindliche Datensatz
        /// </summary>
        public Diction Datensatz
        {
            get { return this._datensatz; }
            set
            {
                // Assigned once in the constructor. The notification lets bindings on Datensatz's
                // members pick up the loaded record.
                this._datensatz = value;
                HinweisEigenschaftGeaendert("Datensatz");
            }
        }

        /// <summary>
        /// Eigenschaft: Die ausgewählte Hintergrundfarbe
        /// </summary>
        public Hintergrundfarbe hintergrundfarbe
        {
            get { return this._hintergrundfarbe; }
            set
            {
                this._hintergrundfarbe = value;
                HinweisEigenschaftGeaendert("hintergrundfarbe");
            }
        }

        /// <summary>
        /// Eigenschaft: Boolsche Eigenschaft: alle Felder haben diesen Hintergrund
        /// </summary>
        public bool eingabeprofilAlleAnderenHintergrund
        {
            get { return this._eingabeprofilAlleAnderenHintergrund; }
            set
            {
                // Only values that pass the check are stored. Setting false always passes, while
                // setting true can be rejected while no profile is active.
                if (validiereEingabeprofilAlleAnderenHintergrund(value))
                {
                    this._eingabeprofilAlleAnderenHintergrund = value;                    
                }
                // Raised even when the value was rejected. The binding then re-reads the unchanged
                // field, so a check box bound here shows the stored value again.
                HinweisEigenschaftGeaendert("eingabeprofilAlleAnderenHintergrund");
            }
        }
        #endregion
        #region +Kommandos
        /// <summary>
        /// Kommando: Aufruf der Anwenderverwaltung
        /// </summary>
        public RelayCommand kommandoAnwenderVerwaltung
        {
            get
            {
                // Lazy creation: the first read builds the RelayCommand, and later reads return
                // the same instance.
                return this._kommandoAnwenderVerwaltung ??
                       (this._kommandoAnwenderVerwaltung = new RelayCommand(aufrufAnwenderVerwaltung));
            }
        }

        /// <summary>
        /// Eigenschaft: Kommando: Falsche Anmeldungen anzeigen (Admins)
        /// </summary> 
        public RelayCommand KommandoAnzeigeFehlanmeldungen 
        { 
            get 
            { 
                return this._kommandoAnzeigeFehlanmeldungen ?? 
                       (this._kommandoAnzeigeFehlanmeldungen = new RelayCommand( 
                          AufrufAnzeigeFehlanmeldungen));
            } 
        }

        /// <summary>
        /// Kommando: Aufruf der Signaturverwaltung
        /// </summary>
        public RelayCommand kommandoSignaturVerwaltung
        {
            get 
            {
                // The second delegate acts as the can-execute check, so this command is
                // unavailable while istDemo is true.
                return this._kommandoSignaturVerwaltung ??
                       (this._kommandoSignaturVerwaltung = new RelayCommand(aufrufSignaturVerwaltung, kannSignaturVerwaltungAufgerufenWerden));
            }
        }

        /// <summary>
        /// Kommando: Aufruf der Importeinstellungen
        /// </summary>
        public RelayCommand kommandoImportEinstellungen
        {
            get
            {
                return this._kommandoImportEinstellungen ??
                       (this._kommandoImportEinstellungen = new RelayCommand(aufrufImportEinstellungen));
            }
        }

        /// <summary>
        /// Kommando: Aufruf der Proxyeinstellung  
        /// </summary> 
        public RelayCommand KommandoProxyEinstellungen 
        { 
            get 
            { 
                return this._kommandoProxyEinstellungen ?? 
                       (this._kommandoProxyEinstellungen = new RelayCommand( 
                          RufeProxyEinstellungenAuf)); 
            } 
        } 

        /// <summary>
        /// Kommando: Änderung der Postleitzahl des Einrichters
        /// </summary>
        public RelayCommand KommandoPostleitzahl
        {
            get 
            {
                return this._kommandoPostleitzahl ??
                       (this._kommandoPostleitzahl = new RelayCommand(
                          AenderePostleitzahl));
            }
        }

        /// <summary>
        /// Kommando: Aufruf der Patientenzahlen
        /// </summary>
        public RelayCommand KommandoPatientenzahlen
        {
            get
            {
                return this._kommandoPatientenzahlen ??
                       (this._kommandoPatientenzahlen = new RelayCommand(
                          patientenzahlenAufrufen));
            }
        }

        /// <summary>
        /// Eigenschaft: Kommando des Auswahlbuttons für die Auswahl des Druckers für den Etikettendruck
        /// </summary>
        public RelayCommand kommandoAuswahlDruckerEtiketten
        {
            get
            {
                return this._kommandoAuswahlDruckerEtiketten ??
                       (this._kommandoAuswahlDruckerEtiketten = new RelayCommand(
                          druckerAuswaehlenEtikettenDruck));
            }
        }


        /// <summary> 
        /// Eigenschaft: Kommando: Bearbeiten des ausgewählten Profils  
        /// </summary> 
        public RelayCommand kommandoProfilBearbeiten 
        { 
            get 
            { 
                // The executed method reads the selected profile from the command's
                // uebergabeParameter, not from a field of this view model.
                return this._kommandoProfilBearbeiten ?? 
                       (this._kommandoProfilBearbeiten = new RelayCommand( 
                          bearbeiteProfil)); 
            } 
        } 

        /// <summary>
        /// Kommando: Das ausgewählte Profil löschen
        /// </summary>
        public RelayCommand kommandoProfilLoeschen
        {
            get 
            {
                // The parameter may be a GrafikProfil or a ZusammenfassungProfil; loescheProfil
                // tests both types.
                return this._kommandoProfilLoeschen ??
                       (this._kommandoProfilLoeschen = new RelayCommand(
                          loescheProfil));
            }
        }

        /// <summary> 
        /// Eigenschaft: Kommando: Hinzufügen des ausgewählten Profils  
        /// </summary> 
        public RelayCommand kommandoProfilHinzufuegen 
        { 
            get 
            { 
                // Unlike edit and delete, this command receives the whole profile list as its
                // parameter, and fuegeProfilHinzu decides by its type.
                return this._kommandoProfilHinzufuegen ?? 
                       (this._kommandoProfilHinzufuegen = new RelayCommand( 
                          fuegeProfilHinzu)); 
            } 
        }

        /// <summary> 
        /// Eigenschaft: Kommando: Setze alle Wertebezogene Felder in den Vordergrund 
        /// </summary> 
        public RelayCommand kommandoAlleFelderVordergrund 
        { 
            get 
            { 
                return this._kommandoAlleFelderVordergrund ?? 
                       (this._kommandoAlleFelderVordergrund = new RelayCommand( 
                          setzeAlleFelderVordergrund)); 
            } 
        } 

        /// <summary> 
        /// Eigenschaft: Kommando: Anzeige des ausgewählten Profils 
        /// </summary> 
        public RelayCommand kommandoProfilInfo 
        { 
            get 
            { 
                // The parameter is unboxed to int in zeigeProfilInfo and passed on to the info
                // window.
                return this._kommandoProfilInfo ?? 
                       (this._kommandoProfilInfo = new RelayCommand( 
                          zeigeProfilInfo)); 
            } 
        } 

        /// <summary> 
        /// Eigenschaft: Kommando: Erfragt, ob alle Felder Hintergrundfarbe verwenden 
        /// können
        /// </summary> 
        public RelayCommand kommandoEingabeprofilDeaktiviert 
        { 
            get 
            { 
                // Runs pruefeOptionAlleFelderHintergrund, which clears the "all other fields in
                // background" flag when no profile is active any more.
                return this._kommandoEingabeprofilDeaktiviert ?? 
                       (this._kommandoEingabeprofilDeaktiviert = new RelayCommand( 
                          pruefeOptionAlleFelderHintergrund)); 
            } 
        }

        /// <summary>
        /// Kommando: Pfadauswahl Dokumentenverwaltung DDoc
        /// </summary>
        public RelayCommand pfadDDocAuswahlKommando
        {
            get
            {
                return this._pfadDDocAuswahlKommando ??
                       (this._pfadDDocAuswahlKommando = new RelayCommand(
                          pfadAuswaehlenDDoc));
            }
        }


        /// <summary>
        /// Eigenschaft: Kommando: Installation des Plugin für SmartPix  
        /// </summary>
        public RelayCommand kommandoInstallationPluginSmartPix
        {
            get
            {
                return this._kommandoInstallationPluginSmartPix ??
                       (this._kommandoInstallationPluginSmartPix =
                          new RelayCommand(pluginSmartPixInstallieren));
            }
        }

        /// <summary>
        /// Kommando: Dateiauswahl ctapi-eserv.dll
        /// </summary>
        public RelayCommand dateiAuswahlKommando
        {
            get
            {
                return this._dateiAuswahlKommando ?? (this._dateiAuswahlKommando =
                  new RelayCommand(dateiAuswaehlen));
            }
        }

        #endregion
        #region +Konstruktor
        /// <summary>
        /// Erstellt ein neues VmSystemeinstellungen.
        /// </summary>
        public VmSystemeinstellungen()
        {            
            // Each option list is loaded once through a static ladeListe-style call. The
            // corresponding properties only have getters.
            this._listeJahreSWEETBenchmarking
                = JahrSWEET.ladeListe();            
            this._lstRechtsLinks
                = Ausrichtung.ladeListeRechtsLinks(); 

            this._lstArztbriefLayout
                = ArztbriefLayout.ladeListe();
            this._listeEinstellungenArztbriefExportDokumente
                = EinstellungArztbriefExportDokumente.ladeListe();
            this._lstArtArztbrief
                = ArztbriefArt.ladeListe();
            this._listeSchemataBenennungExport
                = SchemaDateinameBenennungExport.ladeListe();
            this._lstProfileZusammenfassung
                = ZusammenfassungProfil.ladeProfile();
            this._lstProfileGrafik = GrafikProfil.ladeProfile(string.Empty);
            this._lstDatensicherungZeitpunkt
                = DatensicherungZeitpunkt.ladeListe();

            this._lstSDSBlutdruck
                = DictionSDSBlutdruck.ladeListe();
            this._lstSDSTabelle
                = DictionSDSTabelle.ladeListe();
            this._formelnGfr
                = DictionFormelGFR.ladeListe();         
            this._lstPumpeBerechnungRichtung
                = DictionPumpeBerechnungRichtung.ladeListe();
            this._lstArtVerlaufUntersuchung
            = TerminArt.ladeListeArtVerlaufsuntersuchungOhneTelefon();
            // This empty list is only a placeholder; it is replaced further down, once Datensatz
            // has been loaded.
            this._lstEingabeprofile = new ProfileHintergrundListe();
            this._lstHintergrundfarben
                = Hintergrundfarbe.ladeListe();
            this._lstArtLesegeraet
                = DictionArtLesegeraet.ladeListe();
            this._lstPortLesegeraet
                = DictionPortLesegeraet.ladeListe();
            this._lstPortLesegeraetNurTastatur
                = DictionPortLesegeraet.ladeListeNurTastatur();

            // The stored colour setting is resolved to an option of the colour list. That option
            // is the starting point for the change check in datenSpeichern.
            this._hintergrundfarbe = Hintergrundfarbe.holeOption(
                BenutzerKonfiguration.LadeFarbeinstellung());

            // Subscribed for the lifetime of this instance; the constructor adds no matching
            // Unsubscribe.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>()
                .Subscribe(this.merkeVorherigesViewModel);
            // These names tell the base class which menu and work area belong to this module. The
            // same two names are published as strings in aufrufImportEinstellungen and
            // rufeProfileAuf.
            eigenesMenue = "MnSystemmenue";
            eigenerArbeitsbereich = "FrmSystemeinstellungen";
            // Must come before everything that follows, because the next three lines read
            // Datensatz.
            this.Datensatz = Diction.ladeDaten(false);
            // Enabled only after loading, so both checks on the background flag apply to the
            // user's later changes.
            this.Datensatz.validierungErlaubt = true;
            // Assigned through the property rather than the field, so the bound profile grid is
            // notified.
            this.lstEingabeprofile = this.Datensatz.ladeListeProfile();
            // Runs last because the address branch of ladeLandliste reads
            // Datensatz.landEinrichtungFaul.
            this._lstLaender = ladeLandliste();
        }
        #endregion
        #region +Methoden
        /// <summary>
        /// Aktualisierung der Profiltabelle durch Profilbearbeitung.
        /// </summary>
        /// <param name="profilAktualisierung">Die aktualisierte Profiltabelle.</param>
        public void aktualisiereProfil(ProfilAktualisierung profilAktualisierung)
        {
            // Removes itself first, so each subscription made in rufeProfileAuf handles only one
            // editor result. The next editor call subscribes again.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ProfilAktualisierung>>().Unsubscribe(this.aktualisiereProfil);
            // The two checks are independent: if an update carries both profile kinds, both lists
            // are refreshed with the same mode.
            if (profilAktualisierung.zusammenfassungProfil != null)
                this.aktualisiereZusammenfassungProfil(profilAktualisierung.zusammenfassungProfil, profilAktualisierung.modusAufruf);
            if (profilAktualisierung.grafikprofil != null)
                this.aktualisiereGrafikprofile(profilAktualisierung.grafikprofil, profilAktualisierung.modusAufruf);
        }

        /// <summary>
        /// Methode: Ruft den Dialog zur Anwenderverwaltung auf
        /// </summary>
        private void aufrufAnwenderVerwaltung()
        {
            // The user management view model is shown in a generic data grid window. ShowDialog
            // blocks until that window is closed.
            VmBenutzerVerwaltung vmBenutzerVerwaltung = new VmBenutzerVerwaltung(false);
            FnstrDataGridBearbeiten fenster = new FnstrDataGridBearbeiten();
            fenster.DataContext = vmBenutzerVerwaltung;
            fenster.ShowDialog();
            // After the modal dialog closes, the shared title bar value is rebuilt from Datensatz,
            // and a "Titelleiste" notification is raised for bindings.
            Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.titelleiste]
                = Titelleiste.LadeAnzeigeTitelleiste(Datensatz);
            this.HinweisEigenschaftGeaendert("Titelleiste");
        }

        /// <summary>
        /// Methode: Aufruf Anzeige falsche Anmeldungen mit Mediator
        /// </summary> 
        private void AufrufAnzeigeFehlanmeldungen() 
        { 
            // The dialog logic lives entirely in AufrufAnzeigeFehlanmeldungen; this view model
            // only triggers it.
            new AufrufAnzeigeFehlanmeldungen().ZeigeFehlanmeldungenAn();   
        }

        /// <summary>
        /// Methode: Ruft die Datenansicht für die Importeinstellungen auf
        /// </summary>
        private void aufrufImportEinstellungen()
        {
            // Called before every view swap and dialog that replaces this screen, as in
            // rufeProfileAuf and datenSpeichern.
            verschiebeFokus();
            // The view and the menu are created by reflection from full type names in this
            // assembly, then cast to the types that the regions expect.
            Eingabemaske ansicht =
                (Eingabemaske)Assembly.GetExecutingAssembly().CreateInstance("QuaroVio.Client.Systemmenue.Ansichten.FrmImportEinstellungen");
            Ribbon menu =
                (Ribbon)Assembly.GetExecutingAssembly().CreateInstance("QuaroVio.Client.Systemmenue.Menues.MnImportEinstellungen");
            VmImportEinstellungen viewModelNeu = new VmImportEinstellungen();
            // The menu is added and activated in "MenueBereich" first, then the view in
            // "ArbeitsBereich".
            var aktuellesMenue = PrismObjekte.regionManager.Regions["MenueBereich"];
            aktuellesMenue.Add(menu);
            aktuellesMenue.Activate(menu);
            var aktuellerArbeitsbereich = PrismObjekte.regionManager.Regions["ArbeitsBereich"];
            aktuellerArbeitsbereich.Add(ansicht);
            aktuellerArbeitsbereich.Activate(ansicht);
            // The event is fetched before the main window's DataContext is switched. Publishing
            // happens only after the new view model is in place.
            var viewModelBisherig =
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>();
            // Carries this instance with the names of its own view and menu, so subscribers know
            // which screen was active before.
            EreignisAnhaeufungViewModel ereignisAnhaeufungViewModel =
                new EreignisAnhaeufungViewModel(this, "FrmSystemeinstellungen",
                                                "MnSystemmenue");
            // From here on, the whole main window binds to VmImportEinstellungen instead of this
            // view model.
            Application.Current.MainWindow.DataContext = viewModelNeu;
            viewModelBisherig.Publish(ereignisAnhaeufungViewModel);
        }

        /// <summary> 
        /// Methode: Ruft die Darstellung der Datenübermittlungseinstellungen auf  
        /// </summary> 
        private void RufeProxyEinstellungenAuf() 
        { 
            // Focus is moved first, then the static call shows the data transfer settings.
            verschiebeFokus(); 
            AufrufEinstellungenDatenuebermittlung.RufeEinstellungenDatenuebermittlungAuf(); 
        }

        /// <summary>
        /// Methode: Ruft die Signaturverwaltung auf
        /// </summary>
        private void aufrufSignaturVerwaltung()
        {
            VmSignaturVerwaltung viewmodelSignatur
                = new VmSignaturVerwaltung();
            // The window gets its view model through an object initializer. ShowDialog keeps this
            // screen blocked until it is closed.
            FnstrSignaturVerwaltung fenster = new FnstrSignaturVerwaltung()
            {
                DataContext = viewmodelSignatur
            };
            fenster.ShowDialog();
        }

        /// <summary>
        /// Methode: Prüft, ob die Signaturverwaltung aufgerufen werden kann (nicht im Demomodus)
        /// </summary>
        private bool kannSignaturVerwaltungAufgerufenWerden()
        {
            // Used as the can-execute delegate of kommandoSignaturVerwaltung.
            return !istDemo;
        }

        /// <summary>
        /// Methode: Ändert die Postleitzahl des Einrichters
        /// </summary>
        private void AenderePostleitzahl()
        {
            // The dialog gets the current postcode and country. Its return value is always written
            // back, unlike the printer selection, which ignores a blank result.
            Datensatz.postleitzahlKlinik
                = AufrufPostleitzahlAendern.RufePostleitzahlAuf(Datensatz.postleitzahlKlinik, Datensatz.landEinrichtungFaul);
        }

        /// <summary>
        /// Methode: Aufruf der View für den Ausdruck von Berichten zu Patientenzahlen über einen bestimmten Zeitraum
        /// </summary>
        private void patientenzahlenAufrufen()
        {
            // Opening the report view is left entirely to the static call.
            AufrufPatientenzahlen.rufePatientenzahlenAuf();
        }

        /// <summary> 
        /// Methode: Aufruf eines Profils zur Bearbeitung  
        /// </summary> 
        private void bearbeiteProfil() 
        { 
            // If the parameter is not a BasisEingabe, for example null, nothing happens.
            if (this.kommandoProfilBearbeiten.uebergabeParameter is BasisEingabe profil)
                this.rufeProfileAuf(modusBearbeitung.bearbeiten, profil); 
        } 

        /// <summary>
        /// Methode: Löschen eines Profils
        /// </summary>
        private void loescheProfil()
        {
            // The three values are filled from whichever profile type the command parameter holds.
            // With any other parameter they stay empty or false, and no delete call follows.
            var profilname = string.Empty;
            var istLetztesProfil = false;
            var istStandardZusammenfassungProfil = false;

            #region ++Zusammenfassungprofil
            if (this.kommandoProfilLoeschen.uebergabeParameter 
                is ZusammenfassungProfil zusammenfassungprofil)
            {
                profilname = zusammenfassungprofil.nameProfil;
                // Count <= 1 blocks deleting the only remaining profile. For example, a list of
                // one summary profile leads to the stop message instead of the question.
                istLetztesProfil = this.lstProfileZusammenfassung.Count <= 1;
                istStandardZusammenfassungProfil = false;
            }
            #endregion
            #region ++Grafikprofil
            if (this.kommandoProfilLoeschen.uebergabeParameter 
                is GrafikProfil grafikProfil)
            {
                profilname = grafikProfil.profilName;
                istLetztesProfil = this.lstProfileGrafik.Count <= 1;
                // Only graph profiles can be protected this way: a graph profile whose
                // arztbriefStandard is true is refused. Summary profiles always leave this flag
                // false.
                istStandardZusammenfassungProfil = grafikProfil.arztbriefStandard;
            }
            #endregion
            #region ++Nachricht
            // The last-profile check runs before the standard check, so a profile that is both
            // last and standard shows only the last-profile message.
            if (istLetztesProfil)
            {
                MeldungStop.meldung(
                    ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungProfilLetztes", profilname),
                    SprachDateien.ladeZeichenKetten("wbProfilLoeschen"));
                return;
            }
            if (istStandardZusammenfassungProfil)
            {
                MeldungStop.meldung(
                    ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungProfilStandard", profilname),
                    SprachDateien.ladeZeichenKetten("wbProfilLoeschen"));
                return;
            }
            #endregion
            // After the user confirms, the profile of either kind is deleted.
            if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungProfilLoeschen"
                , profilname), SprachDateien.ladeZeichenKetten("wbProfilLoeschen")).Equals(MessageBoxResult.Yes))
            {
                // The type is tested again on the parameter at the moment of confirmation. Only
                // the matching delete method runs, and it reloads its list afterwards.
                if (this.kommandoProfilLoeschen.uebergabeParameter is GrafikProfil grafikprofil)
                    this.loescheProfilGrafik(grafikprofil);
                if (this.kommandoProfilLoeschen.uebergabeParameter is ZusammenfassungProfil zusammenfassungprofilLoeschen)
                    this.loescheProfilZusammenfassung(zusammenfassungprofilLoeschen);
            }
        }
        /// <summary> 
        /// Methode: Startet das Hinzufügen eines Profils 
        /// </summary> 
        private void fuegeProfilHinzu() 
        {
            // The parameter is expected to be the profile list itself; other parameters do
            // nothing.
            if (this.kommandoProfilHinzufuegen.uebergabeParameter is System.Collections.IList liste)
            {
                var maximum = 0;
                var anzeigeNameTabelle = string.Empty;
                var anzeigeNameMeldung = string.Empty;
                BasisEingabe datenEingabe = null;
                #region ++Zusammenfassung
                if (liste is ZusammenfassungProfilListe lstZusammenfassung)
                {
                    return;
                }
                #endregion
                #region ++Grafikprofil
                if (liste is GrafikProfilListe)
                {
                    // Graph profiles are limited to 15. For example, a list with 15 entries gives
                    // Count 15 >= 15, so the stop message is shown and no editor is opened.
                    maximum = 15;
                    anzeigeNameTabelle = "wbGrafikprofile"; 
                    anzeigeNameMeldung = "wbAnzahlGrafikprofile";
                    // The new ID is fetched before the limit check. A return value of -1 means no
                    // ID could be obtained, so the error message is shown and nothing is created.
                    var neueID = GrafikProfil.holeNeueID();
                    if (neueID == -1)
                    {
                        BenachrichtigungFehler.meldungZeichenkette(
                            ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerNeuAnlegen",
                                                                                       SprachDateien.ladeZeichenKetten("wbGrafikprofil")));
                        return;
                    }
                    datenEingabe
                        = new GrafikProfil(neueID);
                }
                #endregion                
                // The message gets the limit and the localized table name; the caption comes from
                // anzeigeNameMeldung.
                if (liste.Count >= maximum)
                {
                    MeldungStop.meldung(
                        ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungProfilMaximumErreicht", maximum, SprachDateien.ladeZeichenKetten(anzeigeNameTabelle)),
                        SprachDateien.ladeZeichenKetten(anzeigeNameMeldung));
                    return;
                }
                // Opens the editor in "neu" mode with the freshly constructed profile. The result
                // comes back through aktualisiereProfil and aktualisiereGrafikprofile.
                this.rufeProfileAuf(modusBearbeitung.neu, datenEingabe);
            }        
        } 

        /// <summary> 
        /// Methode: Auswahl und Konfiguration des Geräts, das als Drucker für den Etikettendruck zur Verfügung steht
        /// </summary> 
        private void druckerAuswaehlenEtikettenDruck()
        {
            // The current label printer is passed in as the preselection.
            string geaenderterDrucker
                = new AufrufAuswahlDrucker().rufeAuswahlDruckerAuf(Datensatz.druckerEtiketten);
            // A blank or whitespace result leaves the stored printer unchanged.
            if (!String.IsNullOrWhiteSpace(geaenderterDrucker))
                Datensatz.druckerEtiketten = geaenderterDrucker;
        }

        /// <summary> 
        /// Methode: Setzt alle Einstellungen zurück und setzt Vordergrund wieder für alle Felder 
        /// </summary> 
        private void setzeAlleFelderVordergrund() 
        { 
            // Any answer other than Yes ends the method before anything is reset.
            if (!MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungFrageEinstellungenZuruecksetzen"),
                                           SprachDateien.ladeZeichenKetten("wbInitialisierung"))  
                                            .Equals(MessageBoxResult.Yes)) return; 

            // The profiles are deactivated in the record, and the list is then reloaded through
            // the property so the grid shows the new state.
            Datensatz.deaktiviereProfile();
            this.lstEingabeprofile = this.Datensatz.ladeListeProfile();
            ((HintergrundListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.felderImHintergrund])
                .leereListe();                    
        }


        /// <summary> 
        /// Methode: Anzeigen des ausgewählten Profils  
        /// </summary> 
        private void zeigeProfilInfo() 
        {
            // The unboxed int is the only value passed to the info window.
            AufrufProfilHintergrundInfo.rufeFensterProfilInfoAuf((int)this.kommandoProfilInfo.uebergabeParameter);
        }

        /// <summary> 
        /// Methode: Startet die Auswahl des Dokumentenverwaltungsdienst (DDoc)
        /// </summary> 
        private void pfadAuswaehlenDDoc()
        {
            // Single selection of an .exe file. The filter is the localized label followed by
            // "|*.exe".
            var dlg = new System.Windows.Forms.OpenFileDialog
            {
                DefaultExt = ".exe",
                Multiselect = false,
                Filter = SprachDateien.ladeZeichenKetten("wbFilterAnwendung") + "|*.exe"
            };
            // Only a confirmed selection overwrites pfadDDoc; cancelling keeps the old path.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                Datensatz.pfadDDoc = dlg.FileName;
        }

        /// <summary>
        /// Methode: Prüft den angegebenen Pfad
        /// </summary>
        /// <returns>true, wenn die Smart Pix Software im Pfad vorhanden ist.</returns>
        /// <param name="pfad">Pfad.</param>
        private bool pruefePfadAccuChekSmartPix(string pfad)
        {
            // The folder given in pfad is combined with a fixed executable file name. Only the
            // existence of that file is tested.
            var dateiExistiert = File.Exists(Path.Combine(pfad, "Accu-Chek Smart Pix Software.exe"));
            if (!dateiExistiert)
            {
                // On a missing file the user is warned here, and the caller only gets false back.
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbPfadUebergabeSmartPixFalsch"));
            }
            return dateiExistiert;
        }

        /// <summary>
        /// Methode:Installation des Plugin für SmartPix
        /// </summary>
        private void pluginSmartPixInstallieren()
        {
            // The plugin is installed only while the external program is running. Its process is
            // looked up by a fixed name, and null means it was not found.
            var infoProzess = ProzessAbfrage.holeProzess("Accu-Chek Smart Pix Software");
            if (infoProzess == null)
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungSmartPixSoftwareStarten"));
                return;
            }
            // The process information that was found is passed to PluginSmartPix, which performs
            // the installation.
            PluginSmartPix pluginSmartPix = new PluginSmartPix(infoProzess);
            pluginSmartPix.installationPlugin();
        }

        /// <summary>
        /// Methode: Startet die Auswahl für ctapi-eserv.dll
        /// </summary>
        private void dateiAuswaehlen()
        {
            // Same pattern as pfadAuswaehlenDDoc, but for a .dll file stored in
            // externeDllLesegeraet.
            var dlg = new System.Windows.Forms.OpenFileDialog
            {
                DefaultExt = ".dll",
                Multiselect = false,
                Filter = SprachDateien.ladeZeichenKetten("wbLesegeraetCTAPIDLL")
                + "|*.dll;"
            };
            // Cancelling the dialog leaves externeDllLesegeraet unchanged.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                Datensatz.externeDllLesegeraet = dlg.FileName;
        }

        /// <summary>
        /// Methode: Aktualisierung der Zusammenfassungsprofile bei Änderungen von Profilen
        /// </summary>
        /// <param name="zusammenfassungProfil">zusammenfassungProfil</param>    
        /// <param name="modus">Modus der Profilbearbeitung</param>
        public void aktualisiereZusammenfassungProfil(ZusammenfassungProfil zusammenfassungProfil, modusBearbeitung modus) 
        {
            // Modes other than neu and bearbeiten leave the list untouched.
            switch (modus)
            {
                case modusBearbeitung.neu:
                    // The new profile is appended to the existing instance instead of reloading
                    // from storage.
                    this.lstProfileZusammenfassung.Add(zusammenfassungProfil);
                    var listeNeu = this.lstProfileZusammenfassung;
                    // Going through null gives bound controls two distinct values, so they re-read
                    // the list even though the instance is the same.
                    this.lstProfileZusammenfassung = null;
                    this.lstProfileZusammenfassung = listeNeu;
                    break;
                case modusBearbeitung.bearbeiten:
                    // Edits are not applied to the in-memory list; the whole list is reloaded from
                    // storage instead.
                    this.lstProfileZusammenfassung = ZusammenfassungProfil.ladeProfile();
                    break;
            }
        }
        /// <summary>
        /// Methode: Aktualisierung der Grafikprofile bei Änderungen von Profilen
        /// </summary>
        /// <param name="grafikProfil">grafikProfil</param>    
        /// <param name="modus">Modus der Profilbearbeitung</param>
        public void aktualisiereGrafikprofile(GrafikProfil grafikProfil, modusBearbeitung modus)
        {
            switch (modus)
            {
                case modusBearbeitung.neu:
                    // Same add-then-rebind pattern as for summary profiles: append, assign null,
                    // then assign the same instance again.
                    this.lstProfileGrafik.Add(grafikProfil);
                    var listeNeu = this.lstProfileGrafik;
                    this.lstProfileGrafik = null;
                    this.lstProfileGrafik = listeNeu;
                    break;
                case modusBearbeitung.bearbeiten:
                    // Reloaded from storage with the same argument as in the constructor.
                    this.lstProfileGrafik = GrafikProfil.ladeProfile(string.Empty);
                    break;
            }
        }

        /// <summary>
        /// Methode: Der Dialog zur Profilbearbeitung 
        /// </summary>
        /// <param name="modus">Modus der Bearbeitung</param>
        /// <param name="profil">Das auszuwählende / Dateneingabeprofil</param>
        private void rufeProfileAuf(modusBearbeitung modus, BasisEingabe profil)
        {
            // Focus is moved before the work area is replaced by the profile editor.
            verschiebeFokus();
            // Unsubscribing before subscribing keeps aktualisiereProfil registered once, even if
            // an editor was opened before without reporting back.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ProfilAktualisierung>>()
                .Unsubscribe(this.aktualisiereProfil);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ProfilAktualisierung>>()
                .Subscribe(this.aktualisiereProfil);

            // Each registration method swaps both regions and sets the main window's DataContext
            // to the matching editor view model.
            if (profil is ZusammenfassungProfil zusammenfassungProfil)
                this.registriereProfilZusammenfassung(zusammenfassungProfil, modus);
            if (profil is GrafikProfil grafikProfil)
                this.registriereProfilGrafik(grafikProfil, modus);
            #region +Profilanzeige auslösen
            // Published after the swap, with this instance and its view and menu names, in the
            // same way as in aufrufImportEinstellungen.
            var viewModelBisherig =
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>();
            EreignisAnhaeufungViewModel ereignisAnhaeufungViewModel =
                new EreignisAnhaeufungViewModel(this, "FrmSystemeinstellungen",
                                                "MnSystemmenue");
            viewModelBisherig.Publish(ereignisAnhaeufungViewModel);
            #endregion
        }

        /// <summary>
        /// Methode: Registriert das Profil Zusammenfassungsprofil für die Eingabemaske
        /// </summary>
        /// <param name="zusProf">Zusammenfassungsprofil</param>
        /// <param name="modus">Modus der Bearbeitung</param>
        private void registriereProfilZusammenfassung(ZusammenfassungProfil zusProf, modusBearbeitung modus)
        {
            // Full type names resolved by reflection in registriereAktiviereRegion; if a type is
            // not found, that region is left unchanged.
            var bezViewArbeitsbereich = "QuaroVio.Client.Systemmenue.Ansichten.FrmZusammenfassungProfil";
            var bezViewMenue = "QuaroVio.Client.Systemmenue.Menues.MnZusammenfassungProfil";
            this.registriereAktiviereRegion("ArbeitsBereich", bezViewArbeitsbereich);
            this.registriereAktiviereRegion("MenueBereich", bezViewMenue);
            // The editor receives the object returned by BasisDatenKopierer.erstelleKopie,
            // together with the mode, wrapped in ZusammenfassungProfilAuswahl.
            Application.Current.MainWindow.DataContext = new VmZusammenfassungProfil(
                new ZusammenfassungProfilAuswahl(
                    BasisDatenKopierer.erstelleKopie<ZusammenfassungProfil>(zusProf),
                    modus));
        }        
        /// <summary>
        /// Methode: Registriert das Profil Grafikprofil für die Eingabemaske
        /// </summary>
        /// <param name="grafikProfil">Grafikprofile</param>
        /// <param name="modus">Modus der Bearbeitung</param>
        private void registriereProfilGrafik(GrafikProfil grafikProfil, modusBearbeitung modus)
        {
            // Graph counterpart of registriereProfilZusammenfassung, with its own view and menu
            // type names.
            var bezViewArbeitsbereich = "QuaroVio.Client.Systemmenue.Ansichten.FrmGrafikProfil";
            var bezViewMenue = "QuaroVio.Client.Systemmenue.Menues.MnGrafikprofil";
            this.registriereAktiviereRegion("ArbeitsBereich", bezViewArbeitsbereich);
            this.registriereAktiviereRegion("MenueBereich", bezViewMenue);
            // Same wiring as for summary profiles, wrapped in GrafikProfilAuswahl.
            Application.Current.MainWindow.DataContext = new VmGrafikprofil(
                new GrafikProfilAuswahl(BasisDatenKopierer.erstelleKopie<GrafikProfil>(grafikProfil), modus));
        }

        /// <summary> 
        /// Lösche das Grafikprofil 
        /// </summary> 
        /// <param name="grafikProfil">Grafikprofil</param> 
        private void loescheProfilGrafik(GrafikProfil grafikProfil) 
        {
            // The profile is removed first, then its parameters are removed by the profile's
            // idProfil, and finally the list is reloaded through the property.
            GrafikProfil.loescheGrafikProfil(grafikProfil);
            GrafikParameter.loescheParameter(grafikProfil.idProfil);
            this.lstProfileGrafik = GrafikProfil.ladeProfile(string.Empty);
        }

        /// <summary>
        /// Lösche das Zusammenfassungsprofil
        /// </summary>
        /// <param name="zusammenfassungProfil">Zusammenfassungsprofil</param>
        private void loescheProfilZusammenfassung(ZusammenfassungProfil zusammenfassungProfil)
        {
            // As for graph profiles: the profile, then its fields (found by id_profil), then the
            // list is reloaded from storage.
            DatenbehaelterUntersuchungsdaten.loescheDatensatz<ZusammenfassungProfilListe, ZusammenfassungProfil>(zusammenfassungProfil, string.Empty, "vfpzusfasprof", zusammenfassungProfil.idProfil, "id_profil");
            // Passes null as the record, so the fields are addressed only by the profile id in the
            // "id_profil" column.
            DatenbehaelterUntersuchungsdaten.loescheDatensatz<ZusammenfassungFeldVFPListe, ZusammenfassungFeldVFP>(null, string.Empty, ZusammenfassungFeldVFP.BEZEICHNUNGXMLALIAS, zusammenfassungProfil.idProfil, "id_profil");
            this.lstProfileZusammenfassung = ZusammenfassungProfil.ladeProfile();
        }

        /// <summary>
        /// Methode: Validierung, dass die profilbezogenen Hintergrundfarben aktiv sind
        /// </summary>
        private bool validiereEingabeprofilAlleAnderenHintergrund(bool wert)
        {
            // All three conditions must hold to reject. For example, with validation allowed, wert
            // true and no active profile, a warning is shown and false is returned.
            if (this.Datensatz.validierungErlaubt && wert && !this.Datensatz.pruefeProfileAktiv())
            {
                MeldungWarnung.meldung(
                SprachDateien.ladeZeichenKetten("wbMeldungAlleFelderHintergrundAktiveProfile"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Methode: Prüft die Option AlleFelderHintergrund
        /// </summary>
        private void pruefeOptionAlleFelderHintergrund()
        {
            // Resets the flag through the property, so the false value passes validation and a
            // notification is raised.
            if (this.Datensatz.validierungErlaubt 
                && this.eingabeprofilAlleAnderenHintergrund 
                && !this.Datensatz.pruefeProfileAktiv())
                this.eingabeprofilAlleAnderenHintergrund = false;
        }

        /// <summary>
        /// Methode: Stellt je nach Applikation die zum Land gehörende Liste zur Verfügung
        /// </summary>
        /// <returns>LandListe</returns>
        private LandListe ladeLandliste()
        {
            // The application property is unboxed to bool. If it is true, the country list for
            // addresses is built from the stored country value; otherwise the other country list
            // is used.
            if ((bool)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.Anschrift])
                return Land.ladeLaenderAnschrift(this.Datensatz.landEinrichtungFaul.holeSpeicherwert());            
            return Land.ladeLaenderDPV();
        }

        /// <summary>
        /// Registriert und aktiviert eine Region
        /// </summary>
        /// <param name="regionName">Name der zu registrierenden Region</param>
        /// <param name="bezView">Vollständiger Typname der View, die registriert werden soll</param>
        private void registriereAktiviereRegion(string regionName, string bezView)
        {
            // The region is looked up before the view is created. A view type that is not found
            // ends the method without changing anything.
            var region = PrismObjekte.regionManager.Regions[regionName];
            var view = Assembly.GetExecutingAssembly().CreateInstance(bezView);
            if (view == null)
                return;
            // If aktiviereRegion returns false, the newly created view is handed to the base
            // overload to be registered and activated.
            if (!this.aktiviereRegion(regionName, bezView))
                base.registriereAktiviereRegion(regionName, region, view);
        }
        #region ++overrides
        /// <summary>
        /// Speichert die Systemeinstellungen und übernimmt die Änderungen in die Anwendung
        /// </summary>
        protected override void datenSpeichern()
        {
            // Focus is moved before saving.
            verschiebeFokus();

            // The edited profile list is copied into the record before it is stored, so profile
            // changes are saved together with the other settings.
            this.Datensatz.aktualisiereProfile(this._lstEingabeprofile);
            Diction.speichereDaten(this.Datensatz);

            #region ++Land in den globalen Eigenschaften aktualisieren
            // The country is read back from storage rather than from the in-memory record, and its
            // land value is placed in the shared application properties.
            var neuesLand = Diction.ladeDaten(false).landEinrichtungFaul;
            Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung] = neuesLand.holeLand();
            #endregion
            #region ++Titelleiste den neuen Parametern anpassen
            // The title bar is rebuilt from the saved record.
            Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.titelleiste]
                = Titelleiste.LadeAnzeigeTitelleiste(this.Datensatz);
            #endregion
            #region ++Profilhintergründe neu einlesen
            ((HintergrundListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.felderImHintergrund]).lstEingabeprofile
                 = ProfileHintergrund.ladeListe();
            // Only when the flag is set are the profile backgrounds applied to the shared list.
            // The list object is then replaced by a freshly loaded one.
            if (this.eingabeprofilAlleAnderenHintergrund)
            {
                ((HintergrundListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.felderImHintergrund]).setzeFelderProfilHintergrund();
                Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.felderImHintergrund]
                    = Hintergrund.ladeFelderHintergrund();
            }
            #endregion
            #region ++Hintergrundfarbe neue einstellen
            // The colour is compared against the stored value. A change saves the colour
            // separately, marks a restart as needed and informs the user.
            if (Hintergrundfarbe.hatSichWertGeaendert(hintergrundfarbe))
            {
                Farbeinstellungen einstellungen
                    = new Farbeinstellungen();
                einstellungen.SpeichereFarbe(Hintergrundfarbe.holeAuswahlSpeicherWert(hintergrundfarbe));  
                _istNeustartnotwendig = true;
                MeldungInformation.meldung(
                    ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEinstellungGeandertNeustart", SprachDateien.ladeZeichenKetten("wbHintergrundfarbeDie")),
                    SprachDateien.ladeZeichenKetten("wbNeustartDPV"));
            }
            #endregion
            // A restart replaces closing the module; otherwise the module is closed normally.
            if (_istNeustartnotwendig) DPVEnde.starteDPVNeu();
            else this.schliesseModul();
        }

        /// <summary>
        /// Abbruch der Eingabe, Modul schließen
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            // Closes without calling Diction.speichereDaten.
            this.schliesseModul();
        }

        /// <summary>
        /// Erledigung notwendiger Arbeitsschritte, bevor die Eingabe geschlossen wird
        /// </summary>
        public override void ladeViewModelNeu() { }

        /// <summary>
        /// Aufruf des Datenobjekts
        /// </summary>
        protected override Daten.Allgemein.BasisKlassen.BasisDaten holeDatenobjekt()
        {
            // Hands the edited record to the base class.
            return Datensatz;
        }

        #endregion        
        #endregion
    }
}
