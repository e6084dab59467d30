/*
 * Decides, for taking over pump basal-rate data, which import handler runs and how the "no insulin
 * therapy" state is handled. The inherited ArtVerarbeitung holds the current handler. The
 * overrides here branch on its runtime type. The user's answer in
 * ImportKeineInsulintherapieBisher, or the SetzeArtImportEmpfohlen callback, can switch it to the
 * recommended-therapy import. During the prior-therapy import, SetzeKeineInsulintheapieBisher
 * packs the message keys and that callback into an
 * AufbereitungBasalrateInsulindatenUebergabeparameterMeldung for the base class.
 * SindDatenFuerUebernahmeVorhanden tells the base class whether any basal rates exist to take
 * over.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.Interfaces;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.UebernahmeBasalrate;
using QuaroVio.Client.Patient.ViewModels;
using System.Windows;

namespace QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten
{
    public class UebernahmeBasalrate : UebernahmeDatenBasis<IArtRueckgabeBasalrate, VerarbeitungImportBasalrateKeinImport, VerarbeitungImportBasalrateImportBisherigeTherapie>
    {
        #region Eigenschaften

        /// <summary>
        /// Each read creates a new handler, so handlers are compared by type with "is" and not by
        /// reference.
        /// </summary>
        private IArtRueckgabeBasalrate ArtImportEmpfohleneTherapie
        {
            get { return new VerarbeitungImportBasalrateImportEmpfohleneTherapie(); }
        }

        protected override VerarbeitungImportBasalrateImportBisherigeTherapie ArtImportBisherigeTherapie
        {
            get { return new VerarbeitungImportBasalrateImportBisherigeTherapie(); }
        }

        protected override VerarbeitungImportBasalrateKeinImport ArtKeinImport
        {
            get { return new VerarbeitungImportBasalrateKeinImport(); }
        }

        /// <summary>
        /// Dictionary key for the name of this data kind. ImportKeineInsulintherapieBisher inserts
        /// that name into the shared import message.
        /// </summary>
        protected override string WoerterbuchArtDaten
        {
            get
            {
                return "wbBasalraten";
            }
        }
        #endregion Eigenschaften

        /// <summary>
        /// For prior therapy the result is the enum default and nothing else happens. For
        /// recommended therapy the base class's SetzeKeineInsulintherapieMitLoeschen decides. Any
        /// other value also yields the default.
        /// </summary>
        private AuflistungenInsulinTherapie.artVerarbeitungKeineInsulintherapieSetzen VerarbeiteKeineInsulintherapieBeiImportEmpfohleneTherapie(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie artTherapie, VmVerlauf vmVerlauf)
        {
            if (bisherEmpfohlen == AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)
            {
                return default(AuflistungenInsulinTherapie.artVerarbeitungKeineInsulintherapieSetzen);
            }
            else if (bisherEmpfohlen == AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)
            {
                return SetzeKeineInsulintherapieMitLoeschen(bisherEmpfohlen, artTherapie, vmVerlauf);
            }
            return default(AuflistungenInsulinTherapie.artVerarbeitungKeineInsulintherapieSetzen);
        }

        /// <summary>
        /// Passed as the SetzeArtImport callback in SetzeKeineInsulintheapieBisher, so the message
        /// flow can later switch to the recommended-therapy import.
        /// </summary>
        private void SetzeArtImportEmpfohlen()
        {
            ArtVerarbeitung = ArtImportEmpfohleneTherapie;
        }

        #region Methoden

        /// <summary>
        /// While the recommended import is active, the private helper handles every bisherEmpfohlen
        /// value. Otherwise only prior therapy reaches the base implementation, and any other value
        /// gets the enum default.
        /// </summary>
        protected override AuflistungenInsulinTherapie.artVerarbeitungKeineInsulintherapieSetzen VerarbeitungKeineInsulintherapie(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie artTherapie, VmVerlauf vmVerlauf)
        {
            if (ArtVerarbeitung is VerarbeitungImportBasalrateImportEmpfohleneTherapie)
            {
                return VerarbeiteKeineInsulintherapieBeiImportEmpfohleneTherapie(bisherEmpfohlen, artTherapie, vmVerlauf);
            }
            else if (bisherEmpfohlen == AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)
            {
                return base.VerarbeitungKeineInsulintherapie(bisherEmpfohlen, artTherapie, vmVerlauf);
            }
            return default(AuflistungenInsulinTherapie.artVerarbeitungKeineInsulintherapieSetzen);
        }

        /// <summary>
        /// Acts only during the prior-therapy import. With any other handler it returns
        /// nichtGesetzt.
        /// </summary>
        protected override AuflistungenInsulinTherapie.artVerarbeitungKeineInsulintherapieSetzen SetzeKeineInsulintheapieBisher(AuflistungenInsulinTherapie.artInsulinTherapie artTherapie, VmVerlauf vmVerlauf)
        {
            if (ArtVerarbeitung is VerarbeitungImportBasalrateImportBisherigeTherapie)
            {
                string woerterbuchMeldung = "wbImportPumpendatenAufbereitetMeldungImportBisherigeTherapieNichtMoeglich";
                string woerterbuchNachfrage = "wbImportPumpendatenAufbereitetNachfrageKeineInsulintherapieAktivierenImportEmpfohlen";
                AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup artNachfrage = AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup.NachfrageUebernahmeInsulinBasaralteBisherigeTherapie;
                // When no insulin therapy is recommended yet, the keys switch to the plain "import
                // not possible" message and to a question that ends without an import. The
                // radio-group kind is the same in both cases.
                if (vmVerlauf.KeineInsulintherapieEmpfohlen)
                {
                    woerterbuchMeldung = "wbImportPumpendatenAufbereitetMeldungImportNichtMoeglich";
                    woerterbuchNachfrage = "wbImportPumpendatenAufbereitetNachfrageKeineInsulintherapieAktivierenKeinImport";
                    artNachfrage = AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup.NachfrageUebernahmeInsulinBasaralteBisherigeTherapie;
                }

                // The parameter object always records bisher and carries SetzeArtImportEmpfohlen
                // as its callback.
                AufbereitungBasalrateInsulindatenUebergabeparameterMeldung parameterImportBisherigeTherapie = new AufbereitungBasalrateInsulindatenUebergabeparameterMeldung(woerterbuchMeldung, woerterbuchNachfrage, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, artTherapie, vmVerlauf, artNachfrage, SetzeArtImportEmpfohlen);
                return SetzeKeineInsulintherapieMitLoeschen(parameterImportBisherigeTherapie);
            }
            return AuflistungenInsulinTherapie.artVerarbeitungKeineInsulintherapieSetzen.nichtGesetzt;
        }

        protected override void ImportKeineInsulintherapieBisher()
        {
            // Fills the shared "wbImportPumpendatenAufbereitet" text with the localized data-kind
            // name and the question about importing the recommended basal rates.
            string woerterbuchMeldung = QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbImportPumpendatenAufbereitet", QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(WoerterbuchArtDaten), QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbImportPumpendatenAufbereitetNachfrageBasalratenImportEmpfohlen"));
            // Only Yes selects the recommended import. Every other result sets the no-import
            // handler.
            if (RadioGroupAufruf(woerterbuchMeldung, AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup.NachfrageUebernahmeInsulinBasalrateKeineTherapie) == MessageBoxResult.Yes)
            {
                ArtVerarbeitung = ArtImportEmpfohleneTherapie;
            }
            else
            {
                ArtVerarbeitung = ArtKeinImport;
            }
        }

        protected override void RuecknahmeKeineInsulintherapieEmpfohlen(AuflistungenInsulinTherapie.artKeineInsulintherapie keineInsulintherpieArt)
        {
            // During the prior-therapy import, withdrawing the recommendation asks nothing and
            // keeps the current handler.
            if (ArtVerarbeitung is VerarbeitungImportBasalrateImportBisherigeTherapie)
            {
                return;
            }

            // Only the kinds with no recommended insulin therapy lead to the question about the recommended import;
            // other kinds leave ArtVerarbeitung unchanged.
            if (keineInsulintherpieArt == AuflistungenInsulinTherapie.artKeineInsulintherapie.keineInsulintherapieEmpfohlen || keineInsulintherpieArt == AuflistungenInsulinTherapie.artKeineInsulintherapie.keineInsulintherapieBisherEmpfohlen)
            {
                ImportKeineInsulintherapieBisher();
            }
        }

        protected override bool SindDatenFuerUebernahmeVorhanden(QuaroVio.Client.Patient.ViewModels.VmDatenblatt vmDatenblatt)
        {
            // basalratendatenUebernahme is nullable, so .Value is read only after the null check.
            // A present but empty list counts as no data.
            if (vmDatenblatt.basalratendatenUebernahme != null)
            {
                if (vmDatenblatt.basalratendatenUebernahme != null)
                {
                    return vmDatenblatt.basalratendatenUebernahme.Value.listeBasalrate.Count > 0;
                }
            }
            return false;
        }

        #endregion Methoden

    }
}
