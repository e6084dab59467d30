using QuaroVio.Allgemein.AttributKlassen.Patiententransfer;
using QuaroVio.Allgemein.AttributKlassen.Datenverarbeitung;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Funktionen.Datenaustausch;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using QuaroVio.Allgemein.Funktionen.Meldungen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// ViewModel für den Datenabgleich beim Transfer eines Patienten (sowohl Import als auch Export).
    /// </summary>
    public class VmDatenabgleich : VmDialogFensterBasis
    {
        #region Eigenschaften

        private string _beschriftungPatient;

        private DatenabgleichListe _listeDatenabgleichAlle;

        private DatenabgleichListe _listeDatenabgleichAnzeige;
        /// <summary>
        /// Aktuell angezeigte Liste mit Datenabgleichen.
        /// </summary>

        public DatenabgleichListe ListeDatenabgleichAnzeige
        {
            get { return _listeDatenabgleichAnzeige; }
            set { _listeDatenabgleichAnzeige = value; HinweisEigenschaftGeaendert(nameof(ListeDatenabgleichAnzeige)); }
        }

        private AuflistungenPatiententransfer.artAbgleichWerte _artAbgleich;
        /// <summary>
        /// Getter und Setter für die Auswahl der Datenabgleichart.
        /// </summary>
        public AuflistungenPatiententransfer.artAbgleichWerte artAbgleich
        {
            get { return _artAbgleich; }
            set { _artAbgleich = value; }
        }

        private bool _sollenAlleBehaltenwerden;
        /// <summary>
        /// Getter und Setter für die Sammelauswahl aller Datenabgleich-Werte zum Behalten.
        /// </summary>
        public bool SollenAlleBehaltenWerden
        {
            get { return _sollenAlleBehaltenwerden; }
            set
            {
                _sollenAlleBehaltenwerden = value;
                if (value)
                {
                    // The two collective choices exclude each other. Setting the other one to
                    // false does not recurse, because its setter only acts on true.
                    this.SollenAlleErsetztWerden = false;
                    // Each entry in the displayed list is changed in place. That is why the list
                    // is replaced afterwards.
                    foreach (Datenabgleich abgleich in ListeDatenabgleichAnzeige)
                    {
                        abgleich.SollBehaltenWerden = true;
                    }

                    // The displayed list gets a new list object, so bindings refresh even though
                    // the entries were only changed in place.
                    ErsetzeListeAnzeige();
                }
                HinweisEigenschaftGeaendert(nameof(SollenAlleBehaltenWerden));
            }
        }

        private bool _sollenAlleErsetztwerden;
        /// <summary>
        /// Getter und Setter für die Sammelauswahl aller Datenabgleich-Werte zum Ersetzen.
        /// </summary>
        public bool SollenAlleErsetztWerden
        {
            get { return _sollenAlleErsetztwerden; }
            set
            {
                _sollenAlleErsetztwerden = value;
                if(value)
                {
                    // This mirrors SollenAlleBehaltenWerden: the choices exclude each other, and
                    // only the true branch touches the entries.
                    this.SollenAlleBehaltenWerden = false;
                    foreach (Datenabgleich abgleich in ListeDatenabgleichAnzeige)
                    {
                        abgleich.SollErsetztWerden = true;
                    }

                    ErsetzeListeAnzeige();
                }
                HinweisEigenschaftGeaendert(nameof(SollenAlleErsetztWerden));
            }
        }

        private bool _sollenImmerAlleBehaltenwerden;
        /// <summary>
        /// Getter und Setter für die Speicherung, dass alle auftretenden Datenabgleiche immer zu behalten sind.
        /// </summary>
        public bool SollenImmerAlleBehaltenWerden
        {
            get { return _sollenImmerAlleBehaltenwerden; }
            set { _sollenImmerAlleBehaltenwerden = value;
                if (value)
                {
                    // The permanent keep and replace choices exclude each other in the same way.
                    // Setting a value to false leaves the other one unchanged.
                    this.SollenImmerAlleErsetztWerden = false;
                }
                HinweisEigenschaftGeaendert(nameof(SollenImmerAlleBehaltenWerden));
            }

        }

        private bool _sollenImmerAlleErsetztwerden;
        /// <summary>
        /// Getter und Setter für die Speicherung, dass alle auftretenden Datenabgleich-Werte immer zu ersetzen sind.
        /// </summary>
        public bool SollenImmerAlleErsetztWerden
        {
            get { return _sollenImmerAlleErsetztwerden; }
            set { _sollenImmerAlleErsetztwerden = value;
                if (value)
                {
                    this.SollenImmerAlleBehaltenWerden = false;
                }
                HinweisEigenschaftGeaendert(nameof(SollenImmerAlleErsetztWerden));
            }
        }

        private Visibility _sichtbarkeitTermin = Visibility.Collapsed;
        /// <summary>
        /// Getter und Setter für die Sichtbarkeit des Abschnitts für den Thermin des Datenabgleichs.
        /// </summary>
        public Visibility sichtbarkeitTermin
        {
            get { return _sichtbarkeitTermin; }
            set { _sichtbarkeitTermin = value; HinweisEigenschaftGeaendert(nameof(sichtbarkeitTermin)); }
        }

        private Visibility _sichtbarkeitImmer;
        /// <summary>
        /// Getter und Setter für die Sichtbarkeit des Abschnitts für die Immer-Übernahme des Datenabgleichs.
        /// </summary>
        public Visibility sichtbarkeitImmer
        {
            get { return _sichtbarkeitImmer; }
            set { _sichtbarkeitImmer = value; HinweisEigenschaftGeaendert(nameof(sichtbarkeitImmer)); }
        }

        private Visibility _sichtbarkeitAbbrechen = Visibility.Collapsed;
        /// <summary>
        /// Getter und Setter für die Sichtbarkeit des Buttons zum Abbrechen beim Datenabgleich während der Dateneingabe.
        /// </summary>
        public Visibility SichtbarkeitAbbrechen
        {
            get { return _sichtbarkeitAbbrechen; }
            set { _sichtbarkeitAbbrechen = value; HinweisEigenschaftGeaendert(nameof(SichtbarkeitAbbrechen)); }
        }

        private string _namePatient;
        /// <summary>
        /// Getter und Setter für die Patientenbeschreibung.
        /// </summary>
        public string namePatient
        {
            get { return _namePatient; }
            set { _namePatient = value; HinweisEigenschaftGeaendert(nameof(namePatient));}
        }

        private string _beschriftungWertImport;
        /// <summary>
        /// Beschriftung des zu importierenden Wertes in eigenverständlicher Sprache.
        /// </summary>
        public string beschriftungWertImport
        {
            get { return _beschriftungWertImport; }
            set { _beschriftungWertImport = value; HinweisEigenschaftGeaendert(nameof(beschriftungWertImport)); }
        }

        private string _beschriftungWertBestehend;
        /// <summary>
        /// Beschriftung des bestehenden Wertes in eigenverständlicher Sprache.
        /// </summary>
        public string beschriftungWertBestehend
        {
            get { return _beschriftungWertBestehend; }
            set { _beschriftungWertBestehend = value; HinweisEigenschaftGeaendert(nameof(beschriftungWertBestehend)); }
        }

        private string _beschriftungWertBestehendBehalten;
        /// <summary>
        /// Beschriftung des bestehenden Wertes, sofern er behalten wird.
        /// </summary>
        public string beschriftungWertBestehendBehalten
        {
            get { return _beschriftungWertBestehendBehalten; }
            set { _beschriftungWertBestehendBehalten = value; HinweisEigenschaftGeaendert(nameof(beschriftungWertBestehendBehalten)); }
        }

        private string _beschriftungWertBestehendErsetzen;
        /// <summary>
        /// Beschriftung des bestehenden Wertes, sofern er durch den zu importierenden Wert ersetzt wird.
        /// </summary>
        public string beschriftungWertBestehendErsetzen
        {
            get { return _beschriftungWertBestehendErsetzen; }
            set { _beschriftungWertBestehendErsetzen = value; HinweisEigenschaftGeaendert(nameof(beschriftungWertBestehendErsetzen)); }
        }

        private string _beschriftungHinweis;
        /// <summary>
        /// Getter und Setter für den Hinweis in Bezug zum Patienten.
        /// </summary>
        public string BeschriftungHinweis
        {
            get { return _beschriftungHinweis; }
            set { _beschriftungHinweis = value; HinweisEigenschaftGeaendert(nameof(BeschriftungHinweis)); }
        }

        private string _beschriftungDatentyp;
        /// <summary>
        /// Getter und Setter für die Beschriftung des Datentyps in Klartext.
        /// </summary>
        public string BeschriftungDatentyp
        {
            get { return _beschriftungDatentyp; }
            set { _beschriftungDatentyp = value; HinweisEigenschaftGeaendert(nameof(BeschriftungDatentyp)); }
        }

        private DateTime _terminAbgleich;
        /// <summary>
        /// Getter und Setter für den Termin des Datenabgleichs.
        /// </summary>
        public DateTime terminAbgleich
        {
            get { return _terminAbgleich; }
            set { _terminAbgleich = value; HinweisEigenschaftGeaendert(nameof(terminAbgleich));}
        }

        /// <summary>
        /// Der Text zur Erläuterung des Termins in lokaler Zeit (+ Zeitzonenkürzel).
        /// </summary>
        private string _terminZusatz;

        /// <summary>
        /// Getter und Setter für <see cref="_terminZusatz"/>.
        /// </summary>
        public string TerminZusatz
        {
            get { return _terminZusatz; }
            set { _terminZusatz = value; HinweisEigenschaftGeaendert(nameof(TerminZusatz)); }
        }

        #endregion

        #region Konstruktoren

        public VmDatenabgleich(DatenabgleichListe listeDatenabgleich, string bez, string name, artImport art)
        {
            _listeDatenabgleichAlle = listeDatenabgleich;
            // Only the subset returned for the window is shown and edited. _listeDatenabgleichAlle
            // keeps the complete list that is written back when the dialog closes.
            ListeDatenabgleichAnzeige = listeDatenabgleich.HoleListeAbgleichFenster();
            _beschriftungPatient = bez;
            namePatient = name;
            terminAbgleich = listeDatenabgleich.terminAbgleich;
            TerminZusatz = listeDatenabgleich.TerminZusatz;

            string datenTypText = SprachDateien.HoleSchluesselBeschriftung(listeDatenabgleich.TypKlasse);
            // If the language files hold no label for the data type, the class name is shown
            // instead.
            BeschriftungDatentyp = !string.IsNullOrEmpty(datenTypText) ? datenTypText : listeDatenabgleich.TypKlasse.Name;

            // DateTime.MinValue stands for "no date", so the date section stays collapsed in that
            // case.
            if(terminAbgleich > DateTime.MinValue)
            {
                sichtbarkeitTermin = Visibility.Visible;
            }

            // The "always" option is hidden when an entry demands a comparison every time, and
            // also during duplicate checks.
            if(listeDatenabgleich.IstElementEnthalten(AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer.immerVergleichen) || art == artImport.zusammenfuehrenDatenintegritaet)
            {
                sichtbarkeitImmer = Visibility.Collapsed;
            }

            // Cancelling is offered only during duplicate checks.
            if(art == artImport.zusammenfuehrenDatenintegritaet)
            {
                SichtbarkeitAbbrechen = Visibility.Visible;
            }

            setzeBeschriftung(art);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Beschriftungen setzen
        /// </summary>
        /// <param name="art">Übertragungsart nach der die Beschriftung gesetzt wird</param>
        private void setzeBeschriftung(artImport art)
        {
            // If the import type has no label attribute, every label stays unset.
            DatenabgleichBeschriftungAttribute attr = SprachDateien.ladeAttribut<artImport, DatenabgleichBeschriftungAttribute>(art);
            if(attr != null)
            {
                string teilSatzBehalten = attr.bezeichnungBestehendBehalten;
                string teilSatzErsetzen = attr.bezeichnungBestehendErsetzen;
                string teilSatzBestehend = attr.bezeichnungBestehend;
                string teilSatzImport = attr.bezeichnungImport;
                BeschriftungHinweis = attr.Beschriftung;
                switch (art)
                {
                    case artImport.zusammenspielen:
                        // For duplicate physicians both sides are named by the given label with A
                        // or B added, for example "Arzt A" and "Arzt B". Bestehend and Behalten
                        // use A, Import and Ersetzen use B.
                        string bezeichnungA = this._beschriftungPatient + " A";
                        string bezeichnungB = this._beschriftungPatient + " B";
                        beschriftungWertBestehend = ZeichenkettenErsetzung.ersetzeZeichenkette(teilSatzBestehend, bezeichnungA);
                        beschriftungWertImport = ZeichenkettenErsetzung.ersetzeZeichenkette(teilSatzImport, bezeichnungB);
                        beschriftungWertBestehendBehalten = ZeichenkettenErsetzung.ersetzeZeichenkette(teilSatzBehalten, bezeichnungA);
                        beschriftungWertBestehendErsetzen = ZeichenkettenErsetzung.ersetzeZeichenkette(teilSatzErsetzen, bezeichnungB);
                        break;
                    case artImport.zusammenfuehrenDatenintegritaet:
                        // Duplicate checks append the words for original and duplicate to the text
                        // parts. The keep and replace labels are left unset in this case.
                        beschriftungWertBestehend = String.Join(" ", teilSatzBestehend, SprachDateien.ladeZeichenKetten("wbOriginal"));
                        beschriftungWertImport = String.Join(" ", teilSatzImport, SprachDateien.ladeZeichenKetten("wbDuplikat"));
                        break;
                    default:
                        beschriftungWertBestehend = teilSatzBestehend;
                        beschriftungWertImport = teilSatzImport;
                        beschriftungWertBestehendBehalten = teilSatzBehalten;
                        beschriftungWertBestehendErsetzen = teilSatzErsetzen;
                        break;
                }
            }
        }

        private void ErsetzeListeAnzeige()
        {
            // The new list copies the type, date and extra date text from the complete list, so
            // these stay the same after the replacement.
            DatenabgleichListe neueListeDatenabgleichAnzeige = new DatenabgleichListe(_listeDatenabgleichAlle.TypKlasse, this._listeDatenabgleichAlle.terminAbgleich, _listeDatenabgleichAlle.TerminZusatz);
            neueListeDatenabgleichAnzeige.AddRange(ListeDatenabgleichAnzeige);
            ListeDatenabgleichAnzeige = neueListeDatenabgleichAnzeige;
        }

        /// <summary>
        /// A permanent choice takes priority. If neither is set, unbekannt is returned.
        /// </summary>
        private AuflistungenPatiententransfer.artAbgleichWerte ErmittleArtAbgleich()
        {
            if(SollenImmerAlleBehaltenWerden)
            {
                return AuflistungenPatiententransfer.artAbgleichWerte.datenbankAlle;
            }

            if(SollenImmerAlleErsetztWerden)
            {
                return AuflistungenPatiententransfer.artAbgleichWerte.importAlle;
            }

            return AuflistungenPatiententransfer.artAbgleichWerte.unbekannt;
        }

        /// <summary>
        /// The check returns false as soon as one displayed entry still has nichtGesetzt. An empty
        /// list counts as complete.
        /// </summary>
        private bool IstArtAbgleichBefuellt()
        {
            bool befuellt = true;
            foreach(Datenabgleich abgleich in ListeDatenabgleichAnzeige)
            {
                if(abgleich.ArtAbgleichWert == AuflistungenPatiententransfer.artAbgleichWert.nichtGesetzt)
                {
                    befuellt = false;
                    break;
                }
            }

            return befuellt;
        }

        /// <summary>
        /// Vor dem Schließen des Fensters mit OK die Listen der Datenabgleiche füllen.
        /// </summary>
        protected override void schliesseFenster() 
        {
            if(IstArtAbgleichBefuellt())
            {
                foreach(Datenabgleich abgleich in ListeDatenabgleichAnzeige)
                {
                    // Entries are found by equality with the same objects in the complete list. An
                    // entry that is not found gives index -1, and the indexer then throws.
                    _listeDatenabgleichAlle[_listeDatenabgleichAlle.FindIndex(x => x == abgleich)] = abgleich;
                }
                artAbgleich = ErmittleArtAbgleich();
                this.dialogErgebnis = true;
            }
            else
            {
                // If the choices are incomplete, the window stays open and only a warning is
                // shown.
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatenabgleichUnvollstaendig"), SprachDateien.ladeZeichenKetten("wbDatenabgleich"));
            }
        }
        
        #endregion
    }
}
