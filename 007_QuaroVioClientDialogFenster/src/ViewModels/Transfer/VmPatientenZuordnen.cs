/*
 * Lets the user decide how an external patient is merged during import. The constructor stores
 * that patient, the import kind and whether "mark all patients" was clicked, and none of them are
 * changed afterwards by this class. The single command, when run, reads its handover parameter as
 * the name of an artZusammenfuehren member. It stores the parsed value in artZusfuehren and then
 * sets the dialog result to true.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen.Patiententransfer;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Allgemein.Funktionen.Formatierung;
using QuaroVio.Allgemein.Funktionen.Sonstiges;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.DialogFenster.ViewModels.Transfer
{
    /// <summary>
    /// ViewModel für die Zuordnung eines externen Patienten beim Import.
    /// </summary>
    public class VmPatientenZuordnen : VmDialogFensterBasis
    {
        #region Eigenschaften

        private readonly Stamm _patientExtern;
        /// <summary>
        /// Getter für den externen Patienten.
        /// </summary>
        public Stamm patientExtern
        {
            get { return _patientExtern; }
        }

        private AuflistungenImport.artZusammenfuehren _artZusfuehren;
        /// <summary>
        /// Getter und Setter für die ausgewählte Art für die Zusammenführung.
        /// </summary>
        public AuflistungenImport.artZusammenfuehren artZusfuehren
        {
            get { return _artZusfuehren; }
            set { _artZusfuehren = value; }
        }

        /// <summary>
        /// Die Art des Imports.
        /// </summary>
        private artImport _importArt;

        /// <summary>
        /// Getter und Setter für <see cref="_importArt"/>.
        /// </summary>
        public artImport importArt
        {
            get { return _importArt; }
            set { _importArt = value; }
        }

        /// <summary>
        /// Passed in by the constructor and only exposed again; nothing in this class reads or acts
        /// on it.
        /// </summary>
        private bool _buttonAllePatientenMarkierenGeklickt;

        public bool buttonAllePatientenMarkierenGeklickt
        {
            get
            {
                return _buttonAllePatientenMarkierenGeklickt;
            }
            set
            {
                _buttonAllePatientenMarkierenGeklickt = value;
            }
        }

        private RelayCommand _kommandoZuordnen;

        public RelayCommand kommandoZuordnen
        {
            get
            {
                // The command is created lazily on first access and then reused, so
                // patientenZuordnen reads uebergabeParameter from this same instance.
                return _kommandoZuordnen ?? (_kommandoZuordnen = new RelayCommand(() => patientenZuordnen()));
            }
        }

        #endregion

        #region Konstruktoren

        public VmPatientenZuordnen(Stamm externPat, artImport artDesImports, bool allePatientenMarkierenGeklickt)
        {
            _patientExtern = externPat;

            importArt = artDesImports;

            buttonAllePatientenMarkierenGeklickt = allePatientenMarkierenGeklickt;
        }

        #endregion

        #region Methoden

        private void patientenZuordnen()
        {
            // Enum.Parse is case-sensitive and also accepts numeric text; a parameter matching no
            // member throws ArgumentException, and a null parameter fails at ToString, so in both
            // cases the dialog result below is never set.
            artZusfuehren =
                (AuflistungenImport.artZusammenfuehren)Enum.Parse(
                    typeof(AuflistungenImport.artZusammenfuehren),
                    kommandoZuordnen.uebergabeParameter.ToString()
                    );

            // Set only after the parse succeeded, so a true result always comes with a valid
            // artZusfuehren value.
            this.dialogErgebnis = true;
        }

        #endregion
    }
}
