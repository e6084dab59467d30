/*
 * Edits one graphic profile. The constructor takes the record and call mode from a
 * GrafikProfilAuswahl, loads the available format templates and the graphic parameters, and shows
 * the parameters through a grouped and sorted collection view. Choosing a template writes what
 * BasisDatenKopierer.erstelleKopie returns into the record and refreshes it. Saving validates
 * name, template and parameter list, then stores the profile and its parameters. It then publishes
 * a ProfilAktualisierung with the call mode and closes the window. Cancelling closes only after
 * the user confirms.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Systemmenue.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using QuaroVio.Daten.Funktionen.Kopierer;
using Prism.Events;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEinheitendefinition;

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    /// <summary>
    /// Viewmodel-Klasse des Formularfensters "FrmGrafikprofil".
    /// </summary>
    public class VmGrafikprofil : VmEingabeSystemeinstellungBasis
    {
        #region lokale Variablen

        /// <summary>
        /// Call mode from the selection object; nothing here branches on it, it is only passed on
        /// in the ProfilAktualisierung published after saving.
        /// </summary>
        private QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.modusBearbeitung _modusAufruf;

        private GrafikParameterXMLListe _lstParameterGrafikMoeglich;
        /// <summary>
        /// Default collection view over lstParameterGrafikMoeglich; grouping and sorting are added
        /// in initialisiereListeMoeglicheProfile, so bindings to this property see groups rather
        /// than the flat list.
        /// </summary>
        private ICollectionView _lstGrafikParameterKategorien;
        private GrafikFormatVorlagenListe _lstGrafikFormatVorlage;
        private GrafikFormatVorlage _ausgewaehlteGrafikFormatVorlage;
        private GrafikProfil _datensatz;

        #endregion

        #region Eigenschaften

        public GrafikParameterXMLListe lstParameterGrafikMoeglich
        {
            get
            {
                return _lstParameterGrafikMoeglich;
            }
            set
            {
                _lstParameterGrafikMoeglich = value;
                HinweisEigenschaftGeaendert(nameof(lstParameterGrafikMoeglich));
            }
        }// public GrafikParameterXMLListe lstParameterGrafikMoeglich

        public ICollectionView lstGrafikParameterKategorien
        {
            get
            {
                return _lstGrafikParameterKategorien;
            }
            set
            {
                _lstGrafikParameterKategorien = value;
                HinweisEigenschaftGeaendert(nameof(lstGrafikParameterKategorien));
            }
        }

        public GrafikFormatVorlagenListe lstGrafikFormatVorlage
        {
            get
            {
                return _lstGrafikFormatVorlage;
            }
            set
            {
                _lstGrafikFormatVorlage = value;
                HinweisEigenschaftGeaendert(nameof(lstGrafikFormatVorlage));
            }
        }// public GrafikFormatVorlagenListe lstGrafikFormatVorlage

        public GrafikFormatVorlage ausgewaehlteGrafikFormatVorlage
        {
            get
            {
                return _ausgewaehlteGrafikFormatVorlage;
            }
            set
            {
                // Besides notifying, the setter writes through to Datensatz, so Datensatz must be
                // set before this property; the constructor keeps that order. The record's
                // template is cleared and then receives what erstelleKopie returns for value
                // rather than value itself, and aktualisiereListe is run on the record afterwards.
                _ausgewaehlteGrafikFormatVorlage = value;
                HinweisEigenschaftGeaendert(nameof(ausgewaehlteGrafikFormatVorlage));
                Datensatz.formatVorlage = null;
                Datensatz.formatVorlage = BasisDatenKopierer.erstelleKopie<GrafikFormatVorlage>(value);
                Datensatz.aktualisiereListe();
            }
        }// public GrafikFormatVorlage ausgewaehlteGrafikFormatVorlage

        public GrafikProfil Datensatz
        {
            get
            {
                return _datensatz;
            }
            set
            {
                _datensatz = value;
                HinweisEigenschaftGeaendert(nameof(Datensatz));
            }
        }

        #endregion

        #region Konstruktoren

        public VmGrafikprofil(GrafikProfilAuswahl auswahlGrafikProfil)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            eigenesMenue = "MnGrafikprofil";
            eigenerArbeitsbereich = "FrmGrafikProfil";

            _modusAufruf = auswahlGrafikProfil.artAufruf;

            Datensatz = auswahlGrafikProfil.Datensatz;

            lstGrafikFormatVorlage = GrafikFormatVorlage.ladeVorlagen();
            // Assigning through the property runs its setter, so the record's own template goes
            // through erstelleKopie back into the record; the initial selection is that record
            // object, not an entry loaded into lstGrafikFormatVorlage.
            ausgewaehlteGrafikFormatVorlage = Datensatz.formatVorlage;

            initialisiereListeMoeglicheProfile();
        }// public VmGrafikprofil
        #endregion

        #region Methoden
        /// <summary>
        /// initialisiert die Liste der in einem Grafikprofil anzuzeigenden Parameter
        /// </summary>
        private void initialisiereListeMoeglicheProfile()
        {
            lstParameterGrafikMoeglich = GrafikParameterXML.ladeListe();

            // Each parameter gets its unit through setzeEinheit, one lookup in the application's
            // unit definitions per entry, before aktiviereElemente runs.
            foreach (var x in lstParameterGrafikMoeglich)
            {
                    x.einheit = setzeEinheit(x.einheitParameter);
            }
            lstParameterGrafikMoeglich.aktiviereElemente();

            // GetDefaultView returns the WPF default view for this list instance, so grouping by
            // bezGruppe and sorting by bezKategorieBezeichnungLang apply wherever the list is
            // bound through its default view.
            lstGrafikParameterKategorien = CollectionViewSource.GetDefaultView(lstParameterGrafikMoeglich);
            lstGrafikParameterKategorien.GroupDescriptions.Add(new PropertyGroupDescription("bezGruppe"));
            lstGrafikParameterKategorien.SortDescriptions.Add(new SortDescription("bezKategorieBezeichnungLang", ListSortDirection.Ascending));

            lstParameterGrafikMoeglich.sortiereBezeichnung();
        }// private void initialisiereListeMoeglicheProfile()

        /// <summary>
        /// rückgabe der Einheit, falls der Parameter eine Einheit besitzt
        /// </summary>
        /// <param name="einheitParameter"></param>
        /// <returns></returns>
        private Daten.AuswahlOptionen.Klassen.Einheiten.Einheit setzeEinheit(einheitendefinitionParameter einheitParameter)
        {
            // Reads the unit definition list stored in the application properties. A missing entry
            // makes the cast yield null and the chained call throw, and an entry of another type
            // throws on the cast. passendeEinheitendefinition gets the current local time.
            return ((Daten.Datenstrukturen.SystemDateien.Einheitendef.EinheitendefinitionListe)Application.Current.Properties[eigenschaftenApplication.einheitendefinition])
                .passendeEinheitendefinition(DateTime.Now)
                .holeEinheit(einheitParameter);
        }// private Daten.AuswahlOptionen.Klassen.Einheiten.Einheit setzeEinheit

        /// <summary>
        /// validiert, ob ein Profil angegeben wurde und dieses die Parameter erhält
        /// </summary>
        /// <returns></returns>
        public bool validiereDaten()
        {
            bool rueckgabe = true;

            // Checks run in a fixed order; the first failing one shows its stop message and
            // returns false, so at most one message appears per attempt.
            verschiebeFokus();

            // A null name or one of only whitespace fails, e.g. "   " trims to "".
            if (Datensatz.profilName == null || string.IsNullOrEmpty(Datensatz.profilName.Trim()))
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungProfilBezeichnungLeer"));

                return false;
            }

            if (ausgewaehlteGrafikFormatVorlage == null)
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungGrafikFormatNichtGewaehlt"), SprachDateien.ladeZeichenKetten("wbMeldungGrafikFormatFehlt"));

                return false;
            }

            // Fails when pruefeBefuellt on the record's parameter list returns true.
            if (Datensatz.lstGrafikParameter.pruefeBefuellt())
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungGrafikElementFehlt"), SprachDateien.ladeZeichenKetten("wbMeldungGrafikElementNichtAngegeben"));

                return false;
            }
            
            return rueckgabe;
        }// public bool validiereDaten()

        #endregion

        #region PrismMethoden

        protected override void datenSpeichern()
        {
            verschiebeFokus();

            // On failed validation nothing is stored and the window stays open.
            if (!validiereDaten())
                return;

            GrafikProfil.speichereProfil(Datensatz);

            // Parameters are stored under Datensatz.idProfil, read after speichereProfil has run.
            GrafikParameter.speichereFelder(Datensatz.lstGrafikParameter, Datensatz.idProfil);

            // Subscribers receive the saved record and the call mode kept from construction; the
            // module closes only after publishing.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ProfilAktualisierung>>().Publish(new ProfilAktualisierung(Datensatz, _modusAufruf));

            schliesseModul();
        }// protected override void datenSpeichern

        protected override void eingabeAbbrechen()
        {
            // Closes only on a Yes answer; any other answer keeps the input.
            if (MeldungFrage.frageAbbruchDateneingabe().Equals(MessageBoxResult.Yes))
                schliesseModul();
        }// protected override void eingabeAbbrechen

        #endregion
    }// class VmGrafikprofil
}// namespace QuaroVio.Client.Systemmenue.ViewModels
