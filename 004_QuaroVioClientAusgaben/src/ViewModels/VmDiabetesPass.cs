using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.DiabetesPass;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Proxy.Funktionen;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Client.Ausgaben.ViewModels
{
    /// <summary>
    /// ViewModel für die Ausgabe der ausgewählten Diabetespässe
    /// </summary>
    public class VmDiabetesPass : VmAusgabenBasis
    {
        /// <summary>
        /// Auswahlobjekt mit allen Informationen
        /// </summary>
        private DiabetesPassAuswahl _passauswahl;
        /// <summary>
        /// Informationen zum Patienten
        /// </summary>
        private Patient _patient;
        /// <summary>
        /// Informationen zur Art des Diabetespasses die ausgegeben werden soll
        /// </summary>
        private ArtPass _artDiabetesPass;
        private int _aktuellesJahr;
        /// <summary>
        /// Liste mit den anzuzeigenden Pässen
        /// </summary>
        private List<ListeDiabetesPassAnzeige> _listePassAnzeige;
        /// <summary>
        /// Liste der anzuzeigenden Felder der einzelnen Pässe
        /// </summary>
        private ArtPassFelderListe _listePassFelder;
        /// <summary>
        /// Liste der verfügbaren Daten sortiert nach Jahr
        /// </summary>
        private Dictionary<int, List<PassWerteListe>> _listeDatenJahre;
        /// <summary>
        /// Kommando zum Wechseln des anzuzeigenden Jahres
        /// </summary>
        private RelayCommand _kommandoWechsleJahr;
        /// <summary>
        /// Kommando zum Anzeigen/Drucken der Diabetespässe
        /// </summary>
        private RelayCommand _kommandoDruck;

        /// <summary>
        /// Informationen zum Patienten
        /// </summary>
        public Patient patient
        {
            get
            {
                return _patient;
            }

            set
            {
                _patient = value;
                HinweisEigenschaftGeaendert("patient");
            }
        }

        /// <summary>
        /// Informationen zur Art des Diabetespasses die ausgegeben werden soll
        /// </summary>
        public ArtPass artDiabetesPass
        {
            get
            {
                return _artDiabetesPass;
            }

            set
            {
                _artDiabetesPass = value;
                HinweisEigenschaftGeaendert("artDiabetesPass");
            }
        }

        /// <summary>
        /// Liste mit den anzuzeigenden Pässen
        /// </summary>
        public List<ListeDiabetesPassAnzeige> listePassAnzeige
        {
            get
            {
                return _listePassAnzeige;
            }

            set
            {
                _listePassAnzeige = value;
                HinweisEigenschaftGeaendert("listePassAnzeige");
            }
        }

        /// <summary>
        /// Liste der anzuzeigenden Felder der einzelnen Pässe
        /// </summary>
        public ArtPassFelderListe listePassFelder
        {
            get
            {
                return _listePassFelder;
            }

            set
            {
                _listePassFelder = value;
                HinweisEigenschaftGeaendert("listePassFelder");
            }
        }

        /// <summary>
        /// Liste der verfügbaren Daten sortiert nach Jahr
        /// </summary>
        public Dictionary<int, List<PassWerteListe>> listeDatenJahre
        {
            get
            {
                return _listeDatenJahre;
            }

            set
            {
                _listeDatenJahre = value;
            }
        }

        /// <summary>
        /// Information darüber, ob das angezeigte Jahr das letzte vorhandene ist
        /// </summary>
        public bool istMaxJahr
        {
            get
            {
                // Throws on an empty dictionary, which happens when no year is available.
                return aktuellesJahr == listeDatenJahre.Keys.Max();
            }
        }

        /// <summary>
        /// Information darüber, ob das angezeigte Jahr das früheste vorhandene ist
        /// </summary>
        public bool istMinJahr
        {
            get
            {
                return aktuellesJahr == listeDatenJahre.Keys.Min();
            }
        }

        /// <summary>
        /// Das aktuelle anzuzeigende Jahr
        /// </summary>
        public int aktuellesJahr
        {
            get
            {
                return _aktuellesJahr;
            }

            set
            {
                _aktuellesJahr = value;
                HinweisEigenschaftGeaendert("aktuellesJahr");
                // Both flags are derived from aktuellesJahr, so they are announced together with
                // it.
                HinweisEigenschaftGeaendert("istMaxJahr");
                HinweisEigenschaftGeaendert("istMinJahr");
            }
        }

        /// <summary>
        /// Kommando zum Wechseln des anzuzeigenden Jahres
        /// </summary>
        public RelayCommand kommandoWechsleJahr
        {
            get
            {
                if (_kommandoWechsleJahr == null)
                {
                    _kommandoWechsleJahr = new RelayCommand(wechsleJahr);
                }

                return _kommandoWechsleJahr;
            }
        }

        /// <summary>
        /// Kommando zum Anzeigen/Drucken der Diabetespässe
        /// </summary>
        public RelayCommand kommandoDruck
        {
            get
            {
                if (_kommandoDruck == null)
                {
                    _kommandoDruck = new RelayCommand(drucken);
                }

                return _kommandoDruck;
            }
        }

        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        public VmDiabetesPass() : base()
        {
            #region Initialisierung
            eigenerArbeitsbereich = "FrmDiabetesPass";
            eigenesMenue = "MnDiabetesPass";
            #endregion

            #region Ereignisanhäufungen initialisieren
            // beiDiabetesPassAuswahl removes this subscription itself after the first selection.
            // merkeVorherigesViewModel stays subscribed until vorbereitungSchliesseModul.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DiabetesPassAuswahl>>().Subscribe(beiDiabetesPassAuswahl);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            #endregion
        }

        /// <summary>
        /// Erzeugt die Diabetespässe zur Ausgabe
        /// </summary>
        private void drucken()
        {
            int anzahlDrucke = (int)kommandoDruck.uebergabeParameter;

            // Cleared first so that pages from an earlier print do not pile up.
            _passauswahl.listePass.Clear();
            _passauswahl.jahrAnzeige = aktuellesJahr;

            // The parameter must be a boxed int, because the cast unboxes it. 0 previews all
            // entries. Any other value prints only the entry at that index, where index 0 is the
            // field list.
            if (anzahlDrucke == 0)
            {
                _passauswahl.vorschau = true;
                _passauswahl.listePass.AddRange(listePassAnzeige);
            }
            else
            {
                _passauswahl.vorschau = false;
                _passauswahl.listePass.Add(listePassAnzeige[anzahlDrucke]);
            }

            _passauswahl.anzahlAusdruck = 1;
            _passauswahl.ausgabeUeberWord = false;

            RufeAnderesModulAufGenerisch<DruckAuswahlBasis>(new CmdZeigeModulAusgabe(), _passauswahl);           
        }

        /// <summary>
        /// Wechselt das anzuzeigende Jahr
        /// </summary>
        private void wechsleJahr()
        {
            // Convert accepts a string parameter as well as a number, for example "-1" or "1".
            int anzahl = Convert.ToInt32(kommandoWechsleJahr.uebergabeParameter);

            wechsleZeitraum(anzahl);
        }

        /// <summary>
        /// Ruft den Inhalt des Diabetespasses ab
        /// </summary>
        /// <param name="obj">Informationen zur Auswahl</param>
        private void beiDiabetesPassAuswahl(DiabetesPassAuswahl obj)
        {
            #region Auswahl speichern

            // Only the first patient of the selection is shown. An empty patient list makes First
            // throw.
            patient = obj.patienten.First();
            artDiabetesPass = obj.artDiabetesPass;

            #endregion

            #region Objekt für den Druck speichern
            // Kept and reused by drucken, which overwrites its list and flags on every print.
            _passauswahl = obj;
            #endregion

            #region Ereignis löschen            
            // Only the first selection is taken over. Later selection events no longer reach this
            // instance.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DiabetesPassAuswahl>>().Unsubscribe(beiDiabetesPassAuswahl);
            #endregion

            #region Daten laden
            // ladePass must run first, because ladeZeitraum triggers ladeDaten, which reads
            // listePassFelder.
            ladePass();
            ladeZeitraum();
            #endregion
        }

        /// <summary>
        /// Erstellt aus den gelesenen Daten die anzuzeigenden Pässe
        /// </summary>
        private void erstelleAnzeigeListe()
        {
            List<ListeDiabetesPassAnzeige> tmpListeAnzeige = new List<ListeDiabetesPassAnzeige>();

            // Entry 0 is built from the field definitions and not from values. Entries 1 and up
            // are the value lists of the current year, in their loaded order.
            ListeDiabetesPassAnzeige liste = new ListeDiabetesPassAnzeige(artDiabetesPass.abstandOben);
            liste.fuegeHinzu(listePassFelder);
            tmpListeAnzeige.Add(liste);

            _listeDatenJahre[aktuellesJahr].ForEach(x =>
            {
                ListeDiabetesPassAnzeige neueListe = new ListeDiabetesPassAnzeige(artDiabetesPass.abstandOben);
                neueListe.fuegeHinzu(x);
                tmpListeAnzeige.Add(neueListe);
            });

            // Only entries with a quarter above 0 count. The flag on entry 0 is true if at least
            // one of them has values.
            tmpListeAnzeige[0].SindWerteVorhanden = tmpListeAnzeige.Where(x => x.quartal > 0).Any(x => x.werteVorhanden);

            // The whole list is replaced at once so that the change notification fires.
            listePassAnzeige = tmpListeAnzeige;
        }

        #region Laden der benötigten Daten
        /// <summary>
        /// Liest die Felder des angeforderten Passes ein
        /// </summary>
        private void ladePass()
        {
            listePassFelder = ArtPassFelder.ladeListe(artDiabetesPass.schluessel);
        }

        /// <summary>
        /// Liest die verfügbaren Zeiträume ein und füllt sie in ein Dictionary
        /// </summary>
        private void ladeZeitraum()
        {
            listeDatenJahre = new Dictionary<int, List<PassWerteListe>>();

            string ergebnis = (string)AufrufProzedur.rufeProzedurAuf("diabetespass", "zeitraumpass", patient.stamm.patnummer);
            // The result "|" means no year exists for the patient. The dictionary then stays
            // empty, and istMaxJahr and istMinJahr would throw on Max and Min.
            if (!ergebnis.Equals("|"))
            {
                List<int> liste = ergebnis.Split('|').Select(int.Parse).ToList();
                aktuellesJahr = liste.Max();

                // Every year from the earliest to the latest becomes a key, including years
                // without data, so paging never skips a year. A null value means that year is not
                // loaded yet. For example, "2019|2021" gives the keys 2019, 2020 and 2021.
                for (int i = liste.Min(); i <= liste.Max(); i++)
                {
                    listeDatenJahre[i] = null;
                }

                // Starts at the newest year: aktuellesJahr is already the maximum, so an offset of
                // 0 loads and shows that year.
                wechsleZeitraum(0);
            }
        }
        #endregion

        /// <summary>
        /// Aktualisiert die Inhalte des Diabetespassviewmodels
        /// </summary>
        /// <param name="abstand">der Abstand zum aktuell geladenen Jahr</param>
        private void wechsleZeitraum(int abstand)
        {
            // The resulting year must be a key of listeDatenJahre, or the indexer in ladeDaten
            // throws. istMinJahr and istMaxJahr tell whether a step is still possible.
            aktuellesJahr = aktuellesJahr + abstand;

            ladeDaten(aktuellesJahr);

            erstelleAnzeigeListe();
        }

        /// <summary>
        /// Liest die angeforderten Daten aus der Datenbank aus
        /// </summary>
        /// <param name="jahr">analysiertes Jahr</param>
        private void ladeDaten(int jahr)
        {
            PassFelderListe listeFelder = new PassFelderListe();
            // Requires ladePass to have run, because the fields to query come from
            // listePassFelder.
            listeFelder.AddRange(listePassFelder.Select(x => x.passFeld).ToList());

            // Each year is read only once. Later changes back to it reuse the cached lists.
            if (_listeDatenJahre[jahr] == null)
            {
                _listeDatenJahre[jahr] = PassWert.ladeDaten(patient.stamm.patnummer, jahr, listeFelder);
            }
        }

        /// <summary>
        /// Allgemeine Verarbeitungsschritte beim Schließen des Moduls
        /// </summary>
        private void vorbereitungSchliesseModul()
        {
            #region Eventhandler entfernen
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Unsubscribe(merkeVorherigesViewModel);
            #endregion

            #region Regionsinformationen aufräumen
            entferneRegionBeide("MnDiabetesPass", "FrmDiabetesPass");
            #endregion
        }

        /// <summary>
        /// Bricht die Eingabe ab und schließt das Modul
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            schliesseModul();
        }

        /// <summary>
        /// Schließt das Modul
        /// </summary>
        protected override void schliesseModul()
        {
            #region Allgemeine Aufräumarbeiten
            vorbereitungSchliesseModul();
            #endregion

            #region zum Patienten springen, bei Abbruch den Grundzustand herstellen
            // Without a previous module, the patient search regions are removed and the main
            // window is shown instead.
            if (vorherigesViewModel == null)
            {
                entferneRegionBeide("MnPatientSuche", "FrmPatientSuche");

                new CmdZeigeModulHauptfenster().Execute(null);
            }
            else
            {
                aktiviereVorherigesModul();
            }
            #endregion
        }
    }
}
