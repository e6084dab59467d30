/*
 * Turns on the letterhead handling of the custom-page base class, so the first page uses the
 * letterhead top margin. Also builds a Briefkopf from the signature stored under the signature key
 * in the application's properties.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Proxy.BriefkopfFunktionen;
using System.Windows;

namespace QuaroVio.Client.Druck.BasisKlassen
{
    public abstract class DruckAuwahlEigenerSeitenaufbauBriefkopfBasis : DruckAuswahlEigenerSeitenaufbauBasis
    {
        #region variablen

        protected Briefkopf _briefkopf;
        #endregion variablen

        public DruckAuwahlEigenerSeitenaufbauBriefkopfBasis()
        {
            // der aktuelle Funktionsblock nutzt einen eigenen Seitenaufbau
            eigenerSeitenAufbau = true;
            _hatBriefkopf = true;
            _briefkopf = new Briefkopf((Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]);
        }

    }
}
