/*
 * Backs the system-menu form for editing a unit definition record. It loads one selectable unit
 * list per lab value, receives the record to edit through a Prism event, and then saves or
 * discards it. The constructor fills the read-only lists first and then subscribes
 * ladeEinheitendefinition, which takes the record from an EingabeSonstigesDatumAuswahl, switches
 * its validation flag on and unsubscribes. Until that happens Datensatz is null, so the save and
 * cancel overrides depend on a record having arrived. Saving turns validation off, writes the
 * record, refreshes the application-wide cached definition and closes the module; cancelling asks
 * first and then closes without writing.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;

using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Dokumentationen;
using QuaroVio.Client.Allgemein.DpvKommunikation;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Systemmenue.BasisKlassen;

using Prism.Events;

using System;
using System.Windows;
using System.Windows.Input;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.modusBearbeitung;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.zustaendigkeiten;

using static QuaroVio.Client.Allgemein.EreignisAnhaeufung.EreignisAnhaeufungViewModel;

using static QuaroVio.Client.Allgemein.PrismBibliothek.PrismObjekte;

using static QuaroVio.Client.Systemmenue.Arbeitsbereiche.FrmEinheitendefinition;

using static QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten.Einheit;

using static QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef.Einheitendefinition;

using static QuaroVio.Mediator.Kommandos.AufrufHbA1cNormalbereich;

using static System.Windows.MessageBox;


namespace QuaroVio.Client.Systemmenue.ViewModels
{
    /// <summary>
    /// Members used here but not declared in this class, such as eventAggregator, ladeEinheiten,
    /// schliesseModul, verschiebeFokus and HinweisEigenschaftGeaendert, come from the base class
    /// chain or from the static imports above.
    /// </summary>
    public class VmEinheitendefinition: VmEingabeSystemeinstellungBasis
    {

        #region Variablen

        /// <summary>
        /// Holds the mode from the selection handled in ladeEinheitendefinition. It stays at
        /// default(modusBearbeitung) until that handler runs, and later selections can't change it
        /// because the handler unsubscribes itself.
        /// </summary>
        private modusBearbeitung _modusAufruf;

        /// <summary>
        /// Each lab value gets its own option list. Each is assigned once in the constructor from
        /// ladeEinheiten with its own key and exposed unchanged through a same-named getter.
        /// Because they are readonly, nothing outside the constructor can reassign them, so the
        /// getters need no change notice.
        /// </summary>
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieBelegzellen;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieGAD;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieIgA;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieIgG;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieIA2;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieICA;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieIAA;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieKuhmilch;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieNNR;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieTPO;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieTAK;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieTRAK;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieTGAIgA;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieTGAIgG;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieZnT8;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieEndomysium;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenImmunologieIgAGesamt;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenFT3;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenFT4;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenT3;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenT4;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenTSH;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenGGT;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenGOT;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenGPT;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenHaemoglobin;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenHaematokrit;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenErythrozyten;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenLeukozyten;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenThrombozyten;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenEisen;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenFerritin;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenTransferrin;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenCRP;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenHomocystein;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenVitaminB12;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenVitaminD;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenHarnsaeure;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenCreatinKinase;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenAmylase;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenLipase;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenGFRGemessen;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenGFRErrechnet;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenKreatinin;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenUrinalbuminKonzentrationsmessung;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenUrinalbuminSammelmessung;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenUrinalbuminAlbuminCreatininRatio;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenCystatinC;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenBlutzucker;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenCPeptid;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenFructosamin;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenKalium;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenNatrium;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenHbA1c;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenUrinzucker;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenBikarbonat;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenBetaOhButyrat;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenInsulin;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenLipide;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenLpa;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenApoB;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenKohlenhydrate;
        private readonly Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenSport;

        /// <summary>
        /// The record being edited. It is null from construction until ladeEinheitendefinition
        /// receives a selection, and both datenSpeichern and eingabeAbbrechen (after a Yes)
        /// dereference it.
        /// </summary>
        private Daten.Datenstrukturen.SystemDateien.Einheitendef.Einheitendefinition _datensatz;

        /// <summary>
        /// Cached command instance, created on the first read of kommandoHbA1cNormalbereich.
        /// </summary>
        private RelayCommand _kommandoHbA1cNormalbereich;

        #endregion


        #region Eigenschaften


        #region Einheitenlisten

        /// <summary>
        /// The list getters hand out the field instance itself, so every binding sees the object
        /// built in the constructor. There are no setters, so the view can't replace a list.
        /// </summary>
        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieBelegzellen
        {
            get { return _lstEinheitenImmunologieBelegzellen; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieGAD
        {
            get { return _lstEinheitenImmunologieGAD; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieIgA
        {
            get { return _lstEinheitenImmunologieIgA; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieIgG
        {
            get { return _lstEinheitenImmunologieIgG; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieIA2
        {
            get { return _lstEinheitenImmunologieIA2; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieICA
        {
            get { return _lstEinheitenImmunologieICA; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieIAA
        {
            get { return _lstEinheitenImmunologieIAA; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieKuhmilch
        {
            get { return _lstEinheitenImmunologieKuhmilch; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieNNR
        {
            get { return _lstEinheitenImmunologieNNR; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieTPO
        {
            get { return _lstEinheitenImmunologieTPO; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieTAK
        {
            get { return _lstEinheitenImmunologieTAK; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieTRAK
        {
            get { return _lstEinheitenImmunologieTRAK; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieTGAIgA
        {
            get { return _lstEinheitenImmunologieTGAIgA; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieTGAIgG
        {
            get { return _lstEinheitenImmunologieTGAIgG; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieZnT8
        {
            get { return _lstEinheitenImmunologieZnT8; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieEndomysium
        {
            get { return _lstEinheitenImmunologieEndomysium; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenImmunologieIgAGesamt
        {
            get { return _lstEinheitenImmunologieIgAGesamt; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenFT3
        {
            get { return _lstEinheitenFT3; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenFT4
        {
            get { return _lstEinheitenFT4; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenT3
        {
            get { return _lstEinheitenT3; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenT4
        {
            get { return _lstEinheitenT4; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenTSH
        {
            get { return _lstEinheitenTSH; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenGGT
        {
            get { return _lstEinheitenGGT; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenGOT
        {
            get { return _lstEinheitenGOT; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenGPT
        {
            get { return _lstEinheitenGPT; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenHaemoglobin
        {
            get { return _lstEinheitenHaemoglobin; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenHaematokrit
        {
            get { return _lstEinheitenHaematokrit; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenErythrozyten
        {
            get { return _lstEinheitenErythrozyten; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenLeukozyten
        {
            get { return _lstEinheitenLeukozyten; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenThrombozyten
        {
            get { return _lstEinheitenThrombozyten; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenEisen
        {
            get { return _lstEinheitenEisen; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenFerritin
        {
            get { return _lstEinheitenFerritin; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenTransferrin
        {
            get { return _lstEinheitenTransferrin; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenCRP
        {
            get { return _lstEinheitenCRP; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenHomocystein
        {
            get { return _lstEinheitenHomocystein; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenVitaminB12
        {
            get { return _lstEinheitenVitaminB12; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenVitaminD
        {
            get { return _lstEinheitenVitaminD; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenHarnsaeure
        {
            get { return _lstEinheitenHarnsaeure; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenCreatinKinase
        {
            get { return _lstEinheitenCreatinKinase; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenAmylase
        {
            get { return _lstEinheitenAmylase; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenLipase
        {
            get { return _lstEinheitenLipase; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenGFRGemessen
        {
            get { return _lstEinheitenGFRGemessen; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenGFRErrechnet
        {
            get { return _lstEinheitenGFRErrechnet; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenKreatinin
        {
            get { return _lstEinheitenKreatinin; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenUrinalbuminKonzentrationsmessung
        {
            get { return _lstEinheitenUrinalbuminKonzentrationsmessung; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenUrinalbuminSammelmessung
        {
            get { return _lstEinheitenUrinalbuminSammelmessung; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenUrinalbuminAlbuminCreatininRatio
        {
            get { return _lstEinheitenUrinalbuminAlbuminCreatininRatio; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenCystatinC
        {
            get { return _lstEinheitenCystatinC; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenBlutzucker
        {
            get { return _lstEinheitenBlutzucker; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenCPeptid
        {
            get { return _lstEinheitenCPeptid; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenFructosamin
        {
            get { return _lstEinheitenFructosamin; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenKalium
        {
            get { return _lstEinheitenKalium; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenNatrium
        {
            get { return _lstEinheitenNatrium; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenHbA1c
        {
            get { return _lstEinheitenHbA1c; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenUrinzucker
        {
            get { return _lstEinheitenUrinzucker; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenBikarbonat
        {
            get { return _lstEinheitenBikarbonat; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenBetaOhButyrat
        {
            get { return _lstEinheitenBetaOhButyrat; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenInsulin
        {
            get { return _lstEinheitenInsulin; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenLipide
        {
            get { return _lstEinheitenLipide; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenLpa
        {
            get { return _lstEinheitenLpa; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenApoB
        {
            get { return _lstEinheitenApoB; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenKohlenhydrate
        {
            get { return _lstEinheitenKohlenhydrate; }
        }

        public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenSport
        {
            get { return _lstEinheitenSport; }
        }

        #endregion

        /// <summary>
        /// The record the form binds to, set by ladeEinheitendefinition and read by the save and
        /// cancel paths.
        /// </summary>
        public Daten.Datenstrukturen.SystemDateien.Einheitendef.Einheitendefinition Datensatz
        {
            get { return _datensatz; }
            set
            {
                // The field is set before the change notice, so anything reacting to the notice
                // reads the new record. Assigning the same record again still raises the notice,
                // since there is no equality check.
                _datensatz = value;
                // The property name is passed as a plain string, so renaming Datensatz means
                // editing this literal as well.
                HinweisEigenschaftGeaendert("Datensatz");
            }
        }

        #endregion


        #region Befehle

        /// <summary>
        /// Built lazily. The first get wraps hbA1cNormalbereich in a RelayCommand and stores it,
        /// and later gets return that same instance, so a binding keeps one command object. No
        /// CanExecute predicate is passed here.
        /// </summary>
        public RelayCommand kommandoHbA1cNormalbereich
        {
            get
            {
                if (_kommandoHbA1cNormalbereich == null)
                    _kommandoHbA1cNormalbereich = new RelayCommand(hbA1cNormalbereich);
                return _kommandoHbA1cNormalbereich;
            }
        }

        /// <summary>
        /// Forwards to RufeHbA1cNormalbereichAuf from the statically imported mediator class
        /// AufrufHbA1cNormalbereich. The call takes no argument, so neither Datensatz nor the HbA1c
        /// unit list is handed over by it.
        /// </summary>
        private void hbA1cNormalbereich()
        {
            // HbA1c-Normalbereich aufrufen
            RufeHbA1cNormalbereichAuf();
        }

        #endregion


        #region Konstruktoren

        /// <summary>
        /// Order matters here. Every unit list is loaded before any subscription, so if a
        /// ladeEinheiten call throws, construction stops with no event handler registered. The
        /// lists exist before a record can be delivered to ladeEinheitendefinition.
        /// </summary>
        public VmEinheitendefinition()
        {
            // Keys follow the pattern Einheiten.Einheit_ plus a suffix, but the suffix doesn't
            // always echo the field name. For example, _lstEinheitenGFRGemessen reads Einheit_ecc
            // and _lstEinheitenLipide reads Einheit_chol, so check the key itself when editing or
            // adding a list.
            _lstEinheitenImmunologieBelegzellen = ladeEinheiten("Einheiten.Einheit_ak_beleg");
            _lstEinheitenImmunologieGAD = ladeEinheiten("Einheiten.Einheit_ak_gad");
            _lstEinheitenImmunologieIgA = ladeEinheiten("Einheiten.Einheit_ak_glia_a");
            _lstEinheitenImmunologieIgG = ladeEinheiten("Einheiten.Einheit_ak_glia_g");
            _lstEinheitenImmunologieIA2 = ladeEinheiten("Einheiten.Einheit_ak_ia2");
            _lstEinheitenImmunologieICA = ladeEinheiten("Einheiten.Einheit_ak_ica");
            _lstEinheitenImmunologieIAA = ladeEinheiten("Einheiten.Einheit_ak_insulin");
            _lstEinheitenImmunologieKuhmilch = ladeEinheiten("Einheiten.Einheit_ak_kuhmilc");
            _lstEinheitenImmunologieNNR = ladeEinheiten("Einheiten.Einheit_ak_nnr");
            _lstEinheitenImmunologieTPO = ladeEinheiten("Einheiten.Einheit_ak_sd_mak");
            _lstEinheitenImmunologieTAK = ladeEinheiten("Einheiten.Einheit_ak_sd_tak");
            _lstEinheitenImmunologieTRAK = ladeEinheiten("Einheiten.Einheit_ak_sd_tra");
            _lstEinheitenImmunologieTGAIgA = ladeEinheiten("Einheiten.Einheit_ak_ttga");
            _lstEinheitenImmunologieTGAIgG = ladeEinheiten("Einheiten.Einheit_ak_tga_igg");
            _lstEinheitenImmunologieZnT8 = ladeEinheiten( "Einheiten.Einheit_ak_znt8");
            _lstEinheitenImmunologieEndomysium = ladeEinheiten("Einheiten.Einheit_ak_endom");
            _lstEinheitenImmunologieIgAGesamt = ladeEinheiten("Einheiten.Einheit_ak_igages");
            _lstEinheitenFT3 = ladeEinheiten( "Einheiten.Einheit_sd_ft3");
            _lstEinheitenFT4 = ladeEinheiten( "Einheiten.Einheit_sd_fte");
            _lstEinheitenT3 = ladeEinheiten("Einheiten.Einheit_sd_t3");
            _lstEinheitenT4 = ladeEinheiten("Einheiten.Einheit_sd_t4");
            _lstEinheitenTSH = ladeEinheiten("Einheiten.Einheit_sd_tsh");
            _lstEinheitenGGT = ladeEinheiten("Einheiten.Einheit_ggt");
            _lstEinheitenGOT = ladeEinheiten("Einheiten.Einheit_got");
            _lstEinheitenGPT = ladeEinheiten("Einheiten.Einheit_gpt");
            _lstEinheitenHaemoglobin = ladeEinheiten("Einheiten.Einheit_hb");
            _lstEinheitenHaematokrit = ladeEinheiten("Einheiten.Einheit_hk");
            _lstEinheitenErythrozyten = ladeEinheiten("Einheiten.Einheit_ery");
            _lstEinheitenLeukozyten = ladeEinheiten("Einheiten.Einheit_leuko");
            _lstEinheitenThrombozyten = ladeEinheiten("Einheiten.Einheit_thrombo");
            _lstEinheitenEisen = ladeEinheiten("Einheiten.Einheit_eisen");
            _lstEinheitenFerritin = ladeEinheiten("Einheiten.Einheit_ferritin");
            _lstEinheitenTransferrin = ladeEinheiten("Einheiten.Einheit_transferrin");
            _lstEinheitenCRP = ladeEinheiten("Einheiten.Einheit_crp");
            _lstEinheitenHomocystein = ladeEinheiten("Einheiten.Einheit_homocystein");
            _lstEinheitenVitaminB12 = ladeEinheiten("Einheiten.Einheit_vitaminb12");
            _lstEinheitenVitaminD = ladeEinheiten("Einheiten.Einheit_vitamind");
            _lstEinheitenHarnsaeure = ladeEinheiten("Einheiten.Einheit_harnsaeure");
            _lstEinheitenCreatinKinase = ladeEinheiten("Einheiten.Einheit_ck");
            _lstEinheitenAmylase = ladeEinheiten("Einheiten.Einheit_amylase");
            _lstEinheitenLipase = ladeEinheiten("Einheiten.Einheit_lipase");
            _lstEinheitenGFRGemessen = ladeEinheiten("Einheiten.Einheit_ecc");
            _lstEinheitenGFRErrechnet = ladeEinheiten("Einheiten.Einheit_gfr");
            _lstEinheitenKreatinin = ladeEinheiten("Einheiten.Einheit_krea");
            _lstEinheitenUrinalbuminKonzentrationsmessung = ladeEinheiten("Einheiten.Einheit_ua_konz");
            _lstEinheitenUrinalbuminSammelmessung = ladeEinheiten("Einheiten.Einheit_ua_samm");
            _lstEinheitenUrinalbuminAlbuminCreatininRatio = ladeEinheiten("Einheiten.Einheit_ua_acr");
            _lstEinheitenCystatinC = ladeEinheiten("Einheiten.Einheit_cysc");
            _lstEinheitenBlutzucker = ladeEinheiten("Einheiten.Einheit_bz");
            _lstEinheitenCPeptid = ladeEinheiten("Einheiten.Einheit_c_pep");
            _lstEinheitenFructosamin = ladeEinheiten( "Einheiten.Einheit_fructo");
            _lstEinheitenKalium = ladeEinheiten("Einheiten.Einheit_kalium");
            _lstEinheitenNatrium = ladeEinheiten("Einheiten.Einheit_natrium");
            _lstEinheitenHbA1c = ladeEinheiten("Einheiten.Einheit_hba1c");
            _lstEinheitenUrinzucker = ladeEinheiten("Einheiten.Einheit_uz");
            _lstEinheitenBikarbonat = ladeEinheiten("Einheiten.Einheit_bikarb_blu");
            _lstEinheitenBetaOhButyrat = ladeEinheiten("Einheiten.Einheit_hydrbut");
            _lstEinheitenInsulin = ladeEinheiten("Einheiten.Einheit_insulin");
            _lstEinheitenLipide = ladeEinheiten("Einheiten.Einheit_chol");
            _lstEinheitenLpa = ladeEinheiten("Einheiten.Einheit_lpa");
            _lstEinheitenApoB = ladeEinheiten("Einheiten.Einheit_apob");
            _lstEinheitenKohlenhydrate = ladeEinheiten("Einheiten.Einheit_be");
            _lstEinheitenSport = ladeEinheiten("Einheiten.Einheit_sport_woch");

            // This uses Prism's default Subscribe overload, so the handler runs on the publishing
            // thread and Prism keeps only a weak reference to this view model. The handler removes
            // itself once it has loaded a selection, so one record is taken per instance.
            eventAggregator.GetEvent<PubSubEvent<EingabeSonstigesDatumAuswahl>>().Subscribe(ladeEinheitendefinition);
            // merkeVorherigesViewModel is not declared in this class. Unlike the record handler,
            // it is not unsubscribed anywhere in this class, so the instance keeps receiving every
            // EreignisAnhaeufungViewModel published while it stays reachable.
            eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            // These are plain name strings for this module's menu and workspace. The second one
            // matches the statically imported FrmEinheitendefinition class name. The compiler
            // checks neither, so renaming the form or the menu means editing these literals by
            // hand.
            eigenesMenue = "MnEinheitendefinition";
            eigenerArbeitsbereich = "FrmEinheitendefinition";
        }

        #endregion Konstruktoren


        #region Datenlade- und Speicherfunktionen

        /// <summary>
        /// Handles the selection event. The payload's Datensatz must be an Einheitendefinition,
        /// because the direct cast throws InvalidCastException otherwise. It must also not be null,
        /// because the next line would then throw NullReferenceException. In either case the
        /// unsubscribe at the end is not reached, so the handler stays registered.
        /// </summary>
        public void ladeEinheitendefinition(EingabeSonstigesDatumAuswahl einheitendefinitionAuswahl)
        {
            Datensatz = (Daten.Datenstrukturen.SystemDateien.Einheitendef.Einheitendefinition)einheitendefinitionAuswahl.Datensatz;
            // Validation is switched on only after the record has been assigned through the
            // property. The change notice therefore fires first, and the flag is set on the record
            // now shown.
            Datensatz.validierungErlaubt = true;
            _modusAufruf = einheitendefinitionAuswahl.modus;
            // Unsubscribing makes the first successful selection final. Another
            // EingabeSonstigesDatumAuswahl published later doesn't reach this instance and can't
            // overwrite the record being edited.
            eventAggregator.GetEvent<PubSubEvent<EingabeSonstigesDatumAuswahl>>().Unsubscribe(ladeEinheitendefinition);
        }

        /// <summary>
        /// Save path. The steps run in order inside one try, so a failure at any step skips the
        /// rest, reports the error and leaves the module open with the user's entries still in
        /// Datensatz.
        /// </summary>
        protected override void datenSpeichern()
        {
            // The wait cursor is reset after the try/catch, which covers both the success path and
            // the caught-error path.
            Mouse.SetCursor(Cursors.Wait);
            try
            {
                // verschiebeFokus runs before validation is turned off and before the record is
                // written.
                verschiebeFokus();
                // Validation is turned off before the write. If speichereEinheitendefinition or a
                // later step throws, the flag stays false, so after a failed save the record still
                // on screen is no longer validated.
                Datensatz.validierungErlaubt = false;
                // speichereEinheitendefinition comes from the static import of
                // Einheitendefinition. It receives the object the form is bound to, not a copy
                // made in this method.
                speichereEinheitendefinition(Datensatz);
                // The stored definitions are reloaded only after the write, so the
                // Application.Current.Properties entry under
                // eigenschaftenApplication.einheitendefinition reflects what was just saved.
                // Swapping this line with the write would cache the previous state.
                Application.Current.Properties[eigenschaftenApplication.einheitendefinition] = ladeEinheitendefinitionen();
                // Closing is the last step, so it happens only after both the write and the cache
                // refresh have succeeded.
                schliesseModul();
            }
            catch (Exception fehler)
            {
                // Both error helpers receive the same exception. After they return, execution
                // continues to the cursor reset and the method returns normally, without
                // rethrowing.
                BenachrichtigungFehler.meldung(fehler);
                Fehlermeldungen.meldungNormal(fehler);
            }
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// Cancel path. It asks first and acts only on MessageBoxResult.Yes; any other answer
        /// returns without touching the record, the validation flag or the form.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            if (MeldungFrage.frageAbbruchDateneingabe().Equals(MessageBoxResult.Yes))
            {
                // As on the save path, validation is turned off before closing. Nothing is written
                // here, so the application-wide cached definition keeps its previous value.
                Datensatz.validierungErlaubt = false;
                schliesseModul();
            }
        }

        #endregion

    }
}
