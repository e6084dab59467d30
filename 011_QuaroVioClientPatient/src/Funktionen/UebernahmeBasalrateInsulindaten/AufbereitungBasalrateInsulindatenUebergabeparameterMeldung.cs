/*
 * Immutable bundle of everything needed to show an import message and its follow-up question: the
 * dictionary keys for both texts, whether prior or recommended therapy is concerned, the therapy
 * kind, the progress view model, the radio-group question kind and a callback. All values are set
 * once in the constructor and are read-only afterwards, because every setter is private.
 * UebernahmeBasalrate builds one in SetzeKeineInsulintheapieBisher and passes it to
 * SetzeKeineInsulintherapieMitLoeschen.
 * AufbereitungBasalrateInsulindatenUebergabeParameterLoeschenInsulintherapie reads
 * WoerterbuchNachfrage from it to load the question text.
 */
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten
{
    public class AufbereitungBasalrateInsulindatenUebergabeparameterMeldung
    {
        #region Eigenschaften

        public string WoerterbuchMeldung
        {
            get { return _woerterbuchMeldung; }
            private set { _woerterbuchMeldung = value; }
        }

        public string WoerterbuchNachfrage
        {
            get { return _woerterbuchNachfrage; }
            private set { _woerterbuchNachfrage = value; }
        }

        public AuflistungenInsulinTherapie.bisherEmpfohlen BisherEmpfohlen
        {
            get { return _bisherEmpfohlen; }
            private set { _bisherEmpfohlen = value; }
        }

        public QuaroVio.Client.Patient.ViewModels.VmVerlauf Vmverlauf
        {
            get { return _vmVerlauf; }
            private set { _vmVerlauf = value; }
        }

        public AuflistungenInsulinTherapie.artInsulinTherapie ArtTherapie
        {
            get { return _artTherapie; }
            private set { _artTherapie = value; }
        }

        public AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup ArtNachfrage
        {
            get { return _artNachfrage; }
            private set { _artNachfrage = value; }
        }

        /// <summary>
        /// Only stored here and never run. UebernahmeBasalrate passes SetzeArtImportEmpfohlen,
        /// which switches its processing to the recommended-therapy import when it is called.
        /// </summary>
        public System.Action SetzeArtImport
        {
            get { return _setzeArtImport; }
            private set { _setzeArtImport = value; }
        }

        #endregion Eigenschaften

        #region Felder

        private string _woerterbuchMeldung;
        private string _woerterbuchNachfrage;
        private AuflistungenInsulinTherapie.bisherEmpfohlen _bisherEmpfohlen;
        private ViewModels.VmVerlauf _vmVerlauf;
        private AuflistungenInsulinTherapie.artInsulinTherapie _artTherapie;
        private AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup _artNachfrage;
        private System.Action _setzeArtImport;

        #endregion Felder

        /// <summary>
        /// No argument is checked, so null strings, a null view model or a null callback are stored
        /// as given.
        /// </summary>
        public AufbereitungBasalrateInsulindatenUebergabeparameterMeldung(string woerterbuchMeldung, string woerterbuchNachfrage, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie artTherapie, ViewModels.VmVerlauf vmVerlauf, AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup artNachfrage, System.Action setzeArtImport)
        {
            WoerterbuchMeldung = woerterbuchMeldung;
            WoerterbuchNachfrage = woerterbuchNachfrage;
            BisherEmpfohlen = bisherEmpfohlen;
            ArtTherapie = artTherapie;
            Vmverlauf = vmVerlauf;
            ArtNachfrage = artNachfrage;
            SetzeArtImport = setzeArtImport;
        }
    }
}
