using System.Windows;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster.Nachricht;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.DialogFenster.ViewModels.Nachricht
{
    /// <summary>
    /// öffentliche Klasse für Fenster mit Nachrichten
    /// </summary>
    public class VmBenachrichtigung : VmDialogFensterBasis
    {
        /// <summary>
        /// Feld: Fenster, welches die Nachrichten enthält
        /// </summary>
        private FnstrBenachrichtigung _fnstrNachricht;

        /// <summary>
        /// Ergebnis des Fensteraufrufs
        /// </summary>
        private MessageBoxResult _ergebnisNachricht = MessageBoxResult.Cancel;

        /// <summary>
        /// Titel des Fensters
        /// </summary>
        private string _fensterTitel;

        /// <summary>
        /// Text der Nachricht
        /// </summary>
        private string _fensterNachricht;

        /// <summary>
        /// Sichtbarkeit Mailadressen
        /// </summary>
        private Visibility _sichtbarkeitMailadressen = Visibility.Collapsed;

        /// <summary>
        /// Beschriftung des Abbrechen-Buttons
        /// </summary>
        private string _textButtonAbbrechen = SprachDateien.ladeZeichenKetten("wbAbbrechen");

        /// <summary>
        /// Beschriftung des Nein-Buttons
        /// </summary>
        private string _textButtonNein = SprachDateien.ladeZeichenKetten("wbNein");

        /// <summary>
        /// Beschriftung des Ja-Buttons
        /// </summary>
        private string _textButtonJa = SprachDateien.ladeZeichenKetten("wbJa");

        /// <summary>
        /// Beschriftung des Ok-Buttons
        /// </summary>
        private string _textButtonOk = SprachDateien.ladeZeichenKetten("wbOk");

        /// <summary>
        /// Sichtbarkeit Abbrechen-Button
        /// </summary>
        private Visibility _sichtbarkeitButtonAbbrechen = Visibility.Collapsed;

        /// <summary>
        /// Sichtbarkeit Nein-Button
        /// </summary>
        private Visibility _sichtbarkeitButtonNein = Visibility.Collapsed;

        /// <summary>
        /// Sichtbarkeit Ja-Button
        /// </summary>
        private Visibility _sichtbarkeitButtonJa = Visibility.Collapsed;

        /// <summary>
        /// Sichtbarkeit Ok-Button
        /// </summary>
        private Visibility _sichtbarkeitButtonOk = Visibility.Collapsed;

        /// <summary>
        /// Kommando beim Klick auf Buttons
        /// </summary>
        private RelayCommand _kommandoKlick;

        /// <summary>
        /// Titel des Fensters
        /// </summary>
        public string fensterTitel
        {
            get { return _fensterTitel; }
            set
            {
                // These setters take a dictionary key and store the looked-up text. The getter
                // returns text, so assigning a getter's value back would look up text as a key.
                _fensterTitel = SprachDateien.ladeZeichenKetten(value);
                HinweisEigenschaftGeaendert(nameof(fensterTitel));
            }
        }

        /// <summary>
        /// Text der Nachricht
        /// </summary>
        public string fensterNachricht
        {
            get { return _fensterNachricht; }
            set
            {
                // As with the title, the message is passed as a dictionary key and translated on
                // assignment.
                _fensterNachricht = SprachDateien.ladeZeichenKetten(value);
                HinweisEigenschaftGeaendert(nameof(fensterNachricht));
            }
        }

        /// <summary>
        /// Sichtbarkeit Mailadressen
        /// </summary>
        public Visibility SichtbarkeitMailadressen
        {
            get { return _sichtbarkeitMailadressen; }
            set
            {
                _sichtbarkeitMailadressen = value;
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitMailadressen));
            }
        }

        /// <summary>
        /// Beschriftung des Abbrechen-Buttons
        /// </summary>
        public string textButtonAbbrechen
        {
            get { return _textButtonAbbrechen; }
            set
            {
                // Button labels start with the default dictionary texts and keep any label set
                // here for later calls on the same instance.
                _textButtonAbbrechen = SprachDateien.ladeZeichenKetten(value);
                HinweisEigenschaftGeaendert(nameof(textButtonAbbrechen));
            }
        }

        /// <summary>
        /// Beschriftung des Nein-Buttons
        /// </summary>
        public string textButtonNein
        {
            get { return _textButtonNein; }
            set
            {
                _textButtonNein = SprachDateien.ladeZeichenKetten(value);
                HinweisEigenschaftGeaendert(nameof(textButtonNein));
            }
        }

        /// <summary>
        /// Beschriftung des Ja-Buttons
        /// </summary>
        public string textButtonJa
        {
            get { return _textButtonJa; }
            set
            {
                _textButtonJa = SprachDateien.ladeZeichenKetten(value);
                HinweisEigenschaftGeaendert(nameof(textButtonJa));
            }
        }

        /// <summary>
        /// Beschriftung des Ok-Buttons
        /// </summary>
        public string textButtonOk
        {
            get { return _textButtonOk; }
            set
            {
                _textButtonOk = SprachDateien.ladeZeichenKetten(value);
                HinweisEigenschaftGeaendert(nameof(textButtonOk));
            }
        }

        /// <summary>
        /// Sichtbarkeit Abbrechen-Button
        /// </summary>
        public Visibility sichtbarkeitButtonAbbrechen
        {
            get { return _sichtbarkeitButtonAbbrechen; }
            set
            {
                _sichtbarkeitButtonAbbrechen = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitButtonAbbrechen));
            }
        }

        /// <summary>
        /// Sichtbarkeit Nein-Button
        /// </summary>
        public Visibility sichtbarkeitButtonNein
        {
            get { return _sichtbarkeitButtonNein; }
            set
            {
                _sichtbarkeitButtonNein = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitButtonNein));
            }
        }

        /// <summary>
        /// Sichtbarkeit Ja-Button
        /// </summary>
        public Visibility sichtbarkeitButtonJa
        {
            get { return _sichtbarkeitButtonJa; }
            set
            {
                _sichtbarkeitButtonJa = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitButtonJa));
            }
        }

        /// <summary>
        /// Sichtbarkeit Ok-Button
        /// </summary>
        public Visibility sichtbarkeitButtonOk
        {
            get { return _sichtbarkeitButtonOk; }
            set
            {
                _sichtbarkeitButtonOk = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitButtonOk));
            }
        }

        /// <summary>
        /// Kommando beim Klick auf Buttons
        /// </summary>
        public RelayCommand kommandoKlick
        {
            get
            {
                if (_kommandoKlick is null)
                {
                    _kommandoKlick = new RelayCommand(klickAusfuehren);
                }

                return _kommandoKlick;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmBenachrichtigung()
        {
        }

        /// <summary>
        /// Anzeige einer Nachricht als MessageBox
        /// </summary>
        /// <param name="wbNachricht">Anzuzeigende Nachricht</param>
        /// <param name="wbTitel">Titel der MessageBox</param>
        /// <param name="nachrichtenButton">anzuzeigende MessageBox-Buttons</param>
        /// <param name="sichtbarkeitMailadressen">Sichtbarkeit der passenden Mailadressen</param>
        /// <returns>Ergebnis der Nachricht</returns>
        public MessageBoxResult zeigeNachricht(string wbNachricht, string wbTitel, MessageBoxButton nachrichtenButton, Visibility sichtbarkeitMailadressen)
        {
            // All texts and visibilities are set before the window is created, so its bindings
            // read the final values on load.
            fensterNachricht = wbNachricht;
            fensterTitel = wbTitel;
            SichtbarkeitMailadressen = sichtbarkeitMailadressen;
            setzeSichtbarkeitButtons(nachrichtenButton);
            _ergebnisNachricht = MessageBoxResult.Cancel;

            // A new window is created for every call. The reference is kept so klickAusfuehren can
            // close it.
            _fnstrNachricht = new FnstrBenachrichtigung { DataContext = this };
            _fnstrNachricht.ShowDialog();

            // If the window is closed without a button, the result stays Cancel.
            return _ergebnisNachricht;
        }

        /// <summary>
        /// Anzeige einer Nachricht als MessageBox
        /// </summary>
        /// <param name="wbNachricht">Anzuzeigende Nachricht</param>
        /// <param name="wbTitel">Titel der MessageBox</param>
        /// <param name="nachrichtenButton">anzuzeigende MessageBox-Buttons</param>
        /// <returns>Ergebnis der Nachricht</returns>
        public MessageBoxResult zeigeNachricht(string wbNachricht, string wbTitel, MessageBoxButton nachrichtenButton)
        {
            // Without an explicit argument, the mail addresses stay hidden.
            return zeigeNachricht(wbNachricht, wbTitel, nachrichtenButton, Visibility.Collapsed);
        }

        /// <summary>
        /// Ok-Nachricht anzeigen
        /// </summary>
        /// <param name="wbNachricht">anzuzeigende Nachricht</param>
        /// <param name="wbTitel">Überschrift der Nachricht</param>
        /// <param name="wbOk">Beschriftung des Ok-Buttons</param>
        /// <param name="sichtbarkeitMailadressen">Sichtbarkeit der passenden Mailadressen</param>
        /// <returns>Ergebnis der Nachricht</returns>
        public MessageBoxResult zeigeNachrichtOk(string wbNachricht, string wbTitel, string wbOk, Visibility sichtbarkeitMailadressen)
        {
            // The label key is translated before the window is shown. The other buttons keep the
            // labels they already had.
            textButtonOk = wbOk;
            return zeigeNachricht(wbNachricht, wbTitel, MessageBoxButton.OK, sichtbarkeitMailadressen);
        }

        /// <summary>
        /// Ok-Abbrechen-Nachricht anzeigen
        /// </summary>
        /// <param name="wbNachricht">anzuzeigende Nachricht</param>
        /// <param name="wbTitel">Überschrift der Nachricht</param>
        /// <param name="wbOk">Beschriftung des Ok-Buttons</param>
        /// <param name="wbAbbrechen">Beschriftung des Abbrechen-Buttons</param>
        /// <returns>Ergebnis der Nachricht</returns>
        public MessageBoxResult zeigeNachrichtOkAbbrechen(string wbNachricht, string wbTitel, string wbOk, string wbAbbrechen)
        {
            textButtonOk = wbOk;
            textButtonAbbrechen = wbAbbrechen;
            return zeigeNachricht(wbNachricht, wbTitel, MessageBoxButton.OKCancel);
        }

        /// <summary>
        /// Ja-Nein-Nachricht anzeigen
        /// </summary>
        /// <param name="wbNachricht">anzuzeigende Nachricht</param>
        /// <param name="wbTitel">Überschrift der Nachricht</param>
        /// <param name="wbJa">Beschriftung des Ja-Buttons</param>
        /// <param name="wbNein">Beschriftung des Nein-Buttons</param>
        /// <returns>Ergebnis der Nachricht</returns>
        public MessageBoxResult zeigeNachrichtJaNein(string wbNachricht, string wbTitel, string wbJa, string wbNein)
        {
            textButtonJa = wbJa;
            textButtonNein = wbNein;
            return zeigeNachricht(wbNachricht, wbTitel, MessageBoxButton.YesNo);
        }

        /// <summary>
        /// Ja-Nein-Abbrechen-Nachricht anzeigen
        /// </summary>
        /// <param name="wbNachricht">anzuzeigende Nachricht</param>
        /// <param name="wbTitel">Überschrift der Nachricht</param>
        /// <param name="wbJa">Beschriftung des Ja-Buttons</param>
        /// <param name="wbNein">Beschriftung des Nein-Buttons</param>
        /// <param name="wbAbbrechen">Beschriftung des Abbrechen-Buttons</param>
        /// <returns>Ergebnis der Nachricht</returns>
        public MessageBoxResult zeigeNachrichtJaNeinAbbrechen(string wbNachricht, string wbTitel, string wbJa, string wbNein, string wbAbbrechen)
        {
            textButtonJa = wbJa;
            textButtonNein = wbNein;
            textButtonAbbrechen = wbAbbrechen;
            return zeigeNachricht(wbNachricht, wbTitel, MessageBoxButton.YesNoCancel);
        }

        /// <summary>
        /// Einstellen der Sichtbarkeiten der Buttons
        /// </summary>
        /// <param name="nachrichtenButton">Buttondefinition der Nachricht</param>
        private void setzeSichtbarkeitButtons(MessageBoxButton nachrichtenButton)
        {
            // Yes and No are written to their fields directly and raise no notification. They
            // still take effect because the window is created only after this method returns.
            switch (nachrichtenButton)
            {
                case MessageBoxButton.OKCancel:
                    sichtbarkeitButtonAbbrechen = Visibility.Visible;
                    sichtbarkeitButtonOk = Visibility.Visible;
                    _sichtbarkeitButtonJa = Visibility.Collapsed;
                    _sichtbarkeitButtonNein = Visibility.Collapsed;
                    break;
                case MessageBoxButton.YesNo:
                    _sichtbarkeitButtonJa = Visibility.Visible;
                    _sichtbarkeitButtonNein = Visibility.Visible;
                    sichtbarkeitButtonAbbrechen = Visibility.Collapsed;
                    sichtbarkeitButtonOk = Visibility.Collapsed;
                    break;
                case MessageBoxButton.YesNoCancel:
                    _sichtbarkeitButtonJa = Visibility.Visible;
                    _sichtbarkeitButtonNein = Visibility.Visible;
                    sichtbarkeitButtonAbbrechen = Visibility.Visible;
                    sichtbarkeitButtonOk = Visibility.Collapsed;
                    break;
                // The default branch covers OK as well as any other value.
                default:
                    sichtbarkeitButtonOk = Visibility.Visible;
                    _sichtbarkeitButtonJa = Visibility.Collapsed;
                    _sichtbarkeitButtonNein = Visibility.Collapsed;
                    sichtbarkeitButtonAbbrechen = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Klick auf einen Button ausführen
        /// </summary>
        private void klickAusfuehren()
        {
            // The command parameter must be a boxed MessageBoxResult; any other type throws
            // InvalidCastException.
            _ergebnisNachricht = (MessageBoxResult)kommandoKlick.uebergabeParameter;
            // The window exists only after zeigeNachricht has run, so the command must not fire
            // before that.
            _fnstrNachricht.Close();
        }
    }
}
