/*
 * Backs the dialog in which one field of a custom form is defined: the user chooses a control kind
 * and edits the control's properties. Changing the kind converts the edited control through
 * wechsleSteuerelementArt, but only when the option key differs. The constructor stores the
 * control and the list of available controls, then preselects a kind, which runs through that same
 * setter. For kinds whose option is a calculation, the options command opens the calculation
 * dialog with the numeric, non-blank fields and copies the formula back if that dialog was
 * confirmed. Confirmation passes only when the control validates against the available controls.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Daten.AuswahlOptionen.Klassen.EigeneMasken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmDefinitionFeldEigeneMaske : VmDialogFensterAuswahlBasis
    {
        #region Felder

        private readonly EigeneMaskeArtSteuerelementListe _listeArtSteuerelemente =
            EigeneMaskeArtSteuerelement.ladeListe();

        /// <summary>
        /// The controls handed to the constructor; used both to offer fields for calculations and
        /// as context for validation.
        /// </summary>
        private readonly List<EigeneMaskeSteuerelement> _listeVerfuegbareSteuerelemente;

        private EigeneMaskeArtSteuerelement _artSteuerelementGewaehlt;

        private EigeneMaskeSteuerelement _steuerelementBearbeitung;

        private AuflistungenEingabemasken.modusBearbeitung _artBearbeitung;

        private RelayCommand _kommandoFokusTextboxOptionen;

        #endregion

        #region Eigenschaften

        public EigeneMaskeArtSteuerelementListe listeArtSteuerelemente
        {
            get { return _listeArtSteuerelemente;}
        }

        public EigeneMaskeArtSteuerelement artSteuerelementGewaehlt
        {
            get { return _artSteuerelementGewaehlt; }
            set
            {
                _artSteuerelementGewaehlt = value;
                // Converts only when the option keys differ; a kind with the same key is merely
                // stored, and steuerelementBearbeitung, including its steuerelementArt, stays
                // untouched.
                if (EigeneMaskeArtSteuerelement.holeAuswahlOptionSchluessel(value) !=
                    EigeneMaskeArtSteuerelement.holeAuswahlOptionSchluessel(steuerelementBearbeitung.steuerelementArt))
                {
                    // steuerelementBearbeitung is reassigned to whatever the conversion returns,
                    // so the object passed to the constructor need not be the one edited
                    // afterwards; the new kind is then written onto the result.
                    steuerelementBearbeitung = EigeneMaskeSteuerelement.wechsleSteuerelementArt(value,steuerelementBearbeitung);

                    steuerelementBearbeitung.steuerelementArt = value;
                }
                HinweisEigenschaftGeaendert(nameof(artSteuerelementGewaehlt));
            }
        }

        public EigeneMaskeSteuerelement steuerelementBearbeitung
        {
            get { return _steuerelementBearbeitung; }
            set
            {
                _steuerelementBearbeitung = value;
                HinweisEigenschaftGeaendert(nameof(steuerelementBearbeitung));
            }
        }

        public AuflistungenEingabemasken.modusBearbeitung artBearbeitung
        {
            get { return _artBearbeitung; }
            private set
            {
                _artBearbeitung = value;
                HinweisEigenschaftGeaendert(nameof(artBearbeitung));
            }
        }

        #endregion

        #region Kommandos

        public RelayCommand kommandoFokusTextboxOptionen
        {
            get
            {
                if (_kommandoFokusTextboxOptionen == null)
                {
                    _kommandoFokusTextboxOptionen = new RelayCommand(fokusTextboxOptionen);
                }
                return _kommandoFokusTextboxOptionen;
            }
        }

        #endregion

        #region Konstruktoren

        public VmDefinitionFeldEigeneMaske(EigeneMaskeSteuerelement steuerelementEigeneMaske, List<EigeneMaskeSteuerelement> listeVerfuegbareSteuerlemente, AuflistungenEingabemasken.modusBearbeitung bearbeitungArt)
        {
            // Must precede initialisiereListeArtSteuerelement, because the kind setter it triggers
            // dereferences steuerelementBearbeitung.
            steuerelementBearbeitung = steuerelementEigeneMaske;
            _listeVerfuegbareSteuerelemente = listeVerfuegbareSteuerlemente;

            initialisiereListeArtSteuerelement();

            artBearbeitung = bearbeitungArt;
        }

        #endregion

        #region Methoden

        private void fokusTextboxOptionen()
        {
            // Does nothing unless the option of the chosen kind is a calculation.
            if (artSteuerelementGewaehlt.artOption.optionArt == AuflistungenEigeneMasken.artEigenschaftOption.berechnung)
            {
                // Offers only controls that are not blank and have the numeric FoxPro data type,
                // passing their database field names together with the current formula.
                VmDefinitionBerechnungEigeneMaske vmDefinitionBerechnungEigeneMaske =
                    new VmDefinitionBerechnungEigeneMaske(steuerelementBearbeitung.formelBerechnung,
                        _listeVerfuegbareSteuerelemente.Where(x =>
                                x.blankoSteuerelement == false &&
                                x.steuerelementArt.foxproDatentyp.datentypenFoxpro ==
                                AuflistungenAllgemein.foxproDatentypen.numerisch)
                            .Select(x => x.feldnameDatenbank).ToList());

                FnstrDefinitionBerechnungEigeneMaske bearbeitungEigeneMaske =
                    new FnstrDefinitionBerechnungEigeneMaske();
                bearbeitungEigeneMaske.DataContext = vmDefinitionBerechnungEigeneMaske;
                // ShowDialog blocks until the child window closes; the formula is copied back only
                // when the child's dialogErgebnis is true.
                bearbeitungEigeneMaske.ShowDialog();
                if (vmDefinitionBerechnungEigeneMaske.dialogErgebnis == true)
                {
                    steuerelementBearbeitung.formelBerechnung =
                        vmDefinitionBerechnungEigeneMaske.definitionBerechnung;
                }

                // Runs after the child dialog whether or not it was confirmed.
                verschiebeFokus();
            }
        }

        private void initialisiereListeArtSteuerelement()
        {
            // A missing kind or the blank kind is replaced by the long free-text kind; any other
            // kind is looked up by its enum value.
            if (steuerelementBearbeitung.steuerelementArt == null ||
                steuerelementBearbeitung.steuerelementArt.artSteuerelement ==
                AuflistungenEigeneMasken.artSteuerelementEigeneMaske.blanko)
            {
                // vorbelegen mit Langtext
                artSteuerelementGewaehlt = EigeneMaskeArtSteuerelement.holeOptionSchluessel((int)AuflistungenEigeneMasken.artSteuerelementEigeneMaske.freitextLang);
            }
            else
            {
                artSteuerelementGewaehlt = EigeneMaskeArtSteuerelement.holeOptionSchluessel((int)steuerelementBearbeitung.steuerelementArt
                    .artSteuerelement);
            }
        }

        #endregion

        #region AbstrakteMethoden

        protected override void auswaehlen()
        {
            // Validation receives true and the full control list; on failure, dialogErgebnis is
            // not changed.
            if (steuerelementBearbeitung.validierung(true,_listeVerfuegbareSteuerelemente))
            {
                this.dialogErgebnis = true;
            }
        }
        #endregion
    }
}
