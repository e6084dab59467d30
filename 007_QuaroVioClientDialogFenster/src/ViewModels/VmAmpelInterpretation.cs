/*
 * Dialog view model that copies the traffic-light data of another IAmpelCOACH object into its own
 * notifying properties and derives a display brush from the colour. The constructor assigns every
 * value through its property setter, so each assignment raises a change notification. Setting
 * ampelfarben also looks up a PinselAttribute for the enum value and, if one exists, sets pinsel
 * from it. Because the class implements IAmpelCOACH itself, an instance can be passed to another
 * VmAmpelInterpretation.
 */
using QuaroVio.Allgemein.AttributKlassen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using System.Windows.Media;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Formularlogik der Ampel für Interpretationen 
    /// </summary>
    public class VmAmpelInterpretation : VmDialogFensterBasis, IAmpelCOACH
    {
        #region Felder
        /// <summary>
        /// Within this class it is set only by the ampelfarben setter, and only when a
        /// PinselAttribute is found for the colour; otherwise it stays null.
        /// </summary>
        private SolidColorBrush _pinsel;
        private Ampelfarben _ampelfarben;
        private string _hinweistext;
        private string _definition;
        private string _hinweistextLang;
        private string _wertGAD7;
        private string _wertPHQ9;
        private string _wertSuizidalitaet;
        private string _formel;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Zeichenpinsel zur Kennzeichnung der Ampelfarbe
        /// </summary>
        public SolidColorBrush pinsel
        {
            get
            {
                return _pinsel;
            }
            set
            {
                _pinsel = value;
                HinweisEigenschaftGeaendert(nameof(pinsel));
            }
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Initialisiert eine Instanz von VmAmpelInterpretation mit der angegebenen IAmpelCOACH-Schnittstelle
        /// </summary>
        /// <param name="ampelInterface">Verfügbarer Schnittstelle für die Ampel</param>
        public VmAmpelInterpretation(IAmpelCOACH ampelInterface)
        {
            // Assigning through the property instead of the field runs its setter, which also
            // derives pinsel from the colour.
            ampelfarben = ampelInterface.ampelfarben;
            definition = ampelInterface.definition;
            hinweistext = ampelInterface.hinweistext;
            hinweistextLang = ampelInterface.hinweistextLang;
            formel = ampelInterface.formel;
            // The scores are stored as strings and copied unchanged, so null or empty values from
            // the source reach the view as they are.
            wertGAD7 = ampelInterface.wertGAD7;
            wertPHQ9 = ampelInterface.wertPHQ9;
            wertSuizidalitaet = ampelInterface.wertSuizidalitaet;
        }
        #endregion

        #region ImplementierungIAmpelCOACH
        /// <summary>
        /// COACH-normierte Ampelfarbe
        /// </summary>
        public Ampelfarben ampelfarben
        {
            get
            {
                return _ampelfarben;
            }
            set
            {
                _ampelfarben = value;
                HinweisEigenschaftGeaendert(nameof(ampelfarben));
                // Reads the PinselAttribute attached to this enum value; the result is null when
                // the value carries none.
                PinselAttribute attribut = SprachDateien.ladeAttribut<Ampelfarben, PinselAttribute>(value);
                // Without an attribute, pinsel keeps its previous brush instead of being cleared,
                // so on the first assignment it remains null.
                if (attribut != null)
                {
                    pinsel = attribut.pinsel;
                }
            }
        }

        /// <summary>
        /// Hinweistext zur Ampel
        /// </summary>
        public string hinweistext
        {
            get
            {
                return _hinweistext;
            }
            set
            {
                _hinweistext = value;
                HinweisEigenschaftGeaendert(nameof(hinweistext));
            }
        }

        /// <summary>
        /// Definition zur Ampel
        /// </summary>
        public string definition
        {
            get
            {
                return _definition;
            }
            set
            {
                _definition = value;
                HinweisEigenschaftGeaendert(nameof(definition));
            }
        }

        /// <summary>
        /// ausführlicher Hinweistext zur Ampel
        /// </summary>
        public string hinweistextLang
        {
            get
            {
                return _hinweistextLang;
            }
            set
            {
                _hinweistextLang = value;
                HinweisEigenschaftGeaendert(nameof(hinweistextLang));
            }
        }

        /// <summary>
        /// Wert des GAD-7
        /// </summary>
        public string wertGAD7
        {
            get
            {
                return _wertGAD7;
            }
            set
            {
                _wertGAD7 = value;
                HinweisEigenschaftGeaendert(nameof(wertGAD7));
            }
        }

        /// <summary>
        /// Wert des PHQ-9
        /// </summary>
        public string wertPHQ9
        {
            get
            {
                return _wertPHQ9;
            }
            set
            {
                _wertPHQ9 = value;
                HinweisEigenschaftGeaendert(nameof(wertPHQ9));
            }
        }

        /// <summary>
        /// Wert zur Suizidalität
        /// </summary>
        public string wertSuizidalitaet
        {
            get
            {
                return _wertSuizidalitaet;
            }
            set
            {
                _wertSuizidalitaet = value;
                HinweisEigenschaftGeaendert(nameof(wertSuizidalitaet));
            }
        }

        /// <summary>
        /// Formel der Ampel
        /// </summary>
        public string formel
        {
            get
            {
                return _formel;
            }
            set
            {
                _formel = value;
                // Like the other setters, it raises the notification on every assignment, even
                // when the value has not changed.
                HinweisEigenschaftGeaendert(nameof(formel));
            }
        }
        #endregion
    }
}
