/*
 * Bundles the data for a message that asks whether an insulin therapy entry should be deleted: the
 * parameter object it came from, the text to display and a list of replacement strings. The
 * constructor builds the display text from the given message and the localized follow-up question
 * named by the parameter object's WoerterbuchNachfrage key.
 */
using System.Collections.Generic;

namespace QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten
{
    public class AufbereitungBasalrateInsulindatenUebergabeParameterLoeschenInsulintherapie
    {
        #region Eigenschaften

        public AufbereitungBasalrateInsulindatenUebergabeparameterMeldung UebergabeParameter
        {
            get { return _uebergabeParameter; }
            private set { _uebergabeParameter = value; }
        }

        public string MeldungAnzeige
        {
            get { return _meldungAnzeige; }
            private set { _meldungAnzeige = value; }
        }

        public List<string> ListeErsetzungen
        {
            get { return _listeErsetzungen; }
            private set { _listeErsetzungen = value; }
        }

        #endregion Eigenschaften

        public AufbereitungBasalrateInsulindatenUebergabeParameterLoeschenInsulintherapie(AufbereitungBasalrateInsulindatenUebergabeparameterMeldung uebergabeParameter, string meldungAnzeige, List<string> listeErsetzungen)
        {
            UebergabeParameter = uebergabeParameter;
            // The two CRLF pairs leave a blank line between the message and the question. A null
            // uebergabeParameter throws here, because its property is read.
            MeldungAnzeige = meldungAnzeige + "\r\n\r\n" + QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(UebergabeParameter.WoerterbuchNachfrage);
            ListeErsetzungen = listeErsetzungen;
        }

        #region Felder

        private AufbereitungBasalrateInsulindatenUebergabeparameterMeldung _uebergabeParameter;
        private string _meldungAnzeige;
        private List<string> _listeErsetzungen;

        #endregion Felder
    }
}
