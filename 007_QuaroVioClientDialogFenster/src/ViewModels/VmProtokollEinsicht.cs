/*
 * Holds a log text and its heading for a display dialog; both setters raise change notification,
 * so the view refreshes when either is replaced. The constructor stores the text as given and
 * looks up the heading in the language dictionary from the artProtokoll enum value.
 */
using QuaroVio.Client.DialogFenster.BasisKlassen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmProtokollEinsicht : VmDialogFensterBasis
    {
        #region private Felder
        private string _textProtokoll;

        private string _ueberschrift;

        #endregion // private Felder

        #region öffentliche Eigenschaften

        public string textProtokoll
        {
            get { return _textProtokoll; }
            set
            {
                _textProtokoll = value;
                HinweisEigenschaftGeaendert("textProtokoll");
            }
        }

        public string ueberschrift
        {
            get { return _ueberschrift; }
            set
            {
                _ueberschrift = value;
                HinweisEigenschaftGeaendert("ueberschrift");
            }
        }


        #endregion // öffentliche Eigenschaften


        #region Konstruktoren

        public VmProtokollEinsicht(string protokoll, QuaroVio.Allgemein.Auflistungen.AuflistungenProtokoll.artProtokoll artProtokoll)
        {
            textProtokoll = protokoll;
            // The heading depends only on artProtokoll, not on the log text.
            ueberschrift =
                QuaroVio.Allgemein.Funktionen.SprachDateien.ladeWoerterbuchEintragAusEnum(
                    artProtokoll);
        }

        #endregion // Konstruktoren
    }
}
