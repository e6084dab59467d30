using System.Windows.Controls;
using Prism.Events;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Konstanten;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Basis der Viewmodels eines Moduls mit Eingabe: Speichern, Abbrechen, Popup der Eingabe
    /// (Zeitstrahl, Kontextmenü), Bearbeitung eines Memofeldes und die Aufrufe aus dem Kontextmenü
    /// eines Feldes, die die Eingabemasken überschreiben.
    /// </summary>
    public abstract partial class VmEingabeBasis : VmModulBasis
    {
        private bool _popupGeoeffnet;
        private object _popupDataContextKontextMenue;
        private TextBox _memofeldInBearbeitung;

        /// <summary>
        /// Viewmodel, das diese Eingabe aufgerufen hat und in das sie zurückkehrt
        /// </summary>
        protected VmModulBasis _vmUebergeordnet;

        /// <summary>
        /// Ist das Popup der Eingabe (Zeitstrahl) geöffnet
        /// </summary>
        public bool popupGeoeffnet
        {
            get { return _popupGeoeffnet; }
            set
            {
                _popupGeoeffnet = value;
                HinweisEigenschaftGeaendert(nameof(popupGeoeffnet));
            }
        }

        /// <summary>
        /// Datenkontext des Popups mit dem Kontextmenü eines Feldes
        /// </summary>
        public object popupDataContextKontextMenue
        {
            get { return _popupDataContextKontextMenue; }
            set
            {
                _popupDataContextKontextMenue = value;
                HinweisEigenschaftGeaendert(nameof(popupDataContextKontextMenue));
            }
        }

        private RelayCommand _kommandoAnzeigeKontextMenue;

        /// <summary>
        /// Fordert das Kontextmenü eines Feldes an; der Parameter beschreibt das Feld
        /// </summary>
        public RelayCommand kommandoAnzeigeKontextMenue
        {
            get { return _kommandoAnzeigeKontextMenue ?? (_kommandoAnzeigeKontextMenue = new RelayCommand(fuehreAnzeigeKontextMenueAus)); }
        }

        /// <summary>
        /// Zeigt das angeforderte Kontextmenü; Untermasken reichen die Anforderung an ihr Datenblatt weiter
        /// </summary>
        protected virtual void fuehreAnzeigeKontextMenueAus()
        {
            zeigeKontextmenueAn(kommandoAnzeigeKontextMenue.uebergabeParameter);
        }

        /// <summary>
        /// Zeigt das Kontextmenü des Feldes im Popup der Eingabe
        /// </summary>
        public void zeigeKontextmenueAn(object kontextmenue)
        {
            popupDataContextKontextMenue = kontextmenue;
        }

        private RelayCommand _kommandoSpeichereDaten;

        /// <summary>
        /// Speichert die Eingaben (Knopf im Menü des Moduls)
        /// </summary>
        public RelayCommand kommandoSpeichereDaten => _kommandoSpeichereDaten ?? (_kommandoSpeichereDaten = new RelayCommand(datenSpeichern));

        /// <summary>
        /// Speichert die Eingaben
        /// </summary>
        protected virtual void datenSpeichern()
        {
        }

        /// <summary>
        /// Zeigt den zuvor gesetzten Zeitstrahl im Popup der Eingabe
        /// </summary>
        protected void setzeZeitstrahl()
        {
            popupGeoeffnet = true;
        }

        protected virtual void bearbeiteMemofeld(TextBox textBox, AuflistungenEingabemasken.TextbausteineKategorie tbskat)
        {
        }

        /// <summary>
        /// Ruft die Bearbeitung des Memofeldes textBox auf; der bearbeitete Text kommt über
        /// MemofeldAktualisierung zurück in das Feld.
        /// </summary>
        protected void rufeBearbeitungMemofeldAuf(TextBox textBox, AuflistungenEingabemasken.TextbausteineKategorie tbskat, string arbeitsbereich, string menue)
        {
            _memofeldInBearbeitung = textBox;
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldAktualisierung>>().Subscribe(aktualisiereMemofeld);
            RufeModulMemofeldBearbeitenAuf(new MemofeldBearbeiten(textBox, tbskat), arbeitsbereich, menue);
        }

        /// <summary>
        /// Öffnet das Modul zur Bearbeitung eines Memofeldes mit dem übergebenen Text
        /// </summary>
        public void RufeModulMemofeldBearbeitenAuf(MemofeldBearbeiten memofeld, string arbeitsbereich, string menue)
        {
            RufeAnderesModulAufGenerisch(new CmdZeigeModulEingabeWeitere(ModulBezeichnungen.MODULNAMEEMEMOFELD, ModulBezeichnungen.ARBEITSBEREICHMEMOFELD, ModulBezeichnungen.RIBBONMEMOFELD), memofeld, arbeitsbereich, menue);
        }

        private void aktualisiereMemofeld(MemofeldAktualisierung memofeld)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldAktualisierung>>().Unsubscribe(aktualisiereMemofeld);
            if (memofeld.uiElement != _memofeldInBearbeitung) return;

            _memofeldInBearbeitung.Text = memofeld.wert;
            _memofeldInBearbeitung.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            _memofeldInBearbeitung = null;
        }
    }
}
