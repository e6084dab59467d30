using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Daten.Allgemein.Auswahllisten;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// View-Model für das Fenster, das anzeigt, dass der anonymisierte Export angelegt wurde
    /// </summary>
    public class VmAnonymisierterExportFertig : VmDialogFensterBasis
    {
        private string _pfadAnonymisierterExport;
        /// <summary>
        /// Pfad zum anonymisierten Export
        /// </summary>
        public string pfadAnonymisierterExport
        {
            get { return _pfadAnonymisierterExport; }
            set { _pfadAnonymisierterExport = value; }
        }

        private string _anzeigePfadExport;
        /// <summary>
        /// Pfad, der im Fenster zur Anzeige kommt
        /// </summary>
        public string AnzeigePfadExport
        {
            get { return _anzeigePfadExport; }
            set
            {
                _anzeigePfadExport = value;
                HinweisEigenschaftGeaendert(nameof(AnzeigePfadExport));
            }
        }

        /// <summary>
        /// Pfad zum Benchmarking für den Upload der Exportdatei
        /// </summary>
        public string urlUploadLink
        {
            get 
            {
                // Centres flagged by istSWEETZentrum upload to their own endpoint; every other
                // centre uses the default address below.
                if (istSWEETZentrum)
                    return "https://sweet.upload.example/uploadSweet/";

                return "https://benchmark.upload.example/qsupload_dpv/";
            }
        }

        private RelayCommand _kommandoUebermittleExportdatei;
        /// <summary>
        /// Kommando zum Übermitteln der Exportdatei
        /// </summary>
        public RelayCommand KommandoUebermittleExportdatei
        {
            get 
            {
                // Created on first access, so the binding always gets the same command instance.
                if (_kommandoUebermittleExportdatei == null)
                    _kommandoUebermittleExportdatei = new RelayCommand(() => RufeUebermittlungExportdateiAuf());

                return _kommandoUebermittleExportdatei;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pfadAnonymisierterExport">Pfad zum anonymisierten Export</param>
        public VmAnonymisierterExportFertig(string pfadAnonymisierterExport)
        {
            this.pfadAnonymisierterExport = pfadAnonymisierterExport;
            AnzeigePfadExport = erstelleAnzeigePfad(pfadAnonymisierterExport);
        }


        /// <summary>
        /// Rufe die Übermittlung der Exportdatei auf.
        /// </summary>
        private void RufeUebermittlungExportdateiAuf()
        {
            FnstrExportBenchmarkingUpload fnstr = new FnstrExportBenchmarkingUpload();
            VmExportBenchmarkingUpload vm = new VmExportBenchmarkingUpload(pfadAnonymisierterExport);
            fnstr.DataContext = vm;

            fnstr.ShowDialog();

            // DialogResult stays null when the upload window is closed without setting it; that
            // case counts as not transmitted.
            if (fnstr.DialogResult.HasValue)
            {
                // Only a positive window result together with a successful upload marks this
                // dialog as done; otherwise dialogErgebnis is left unchanged.
                if (fnstr.DialogResult.Value && vm.UploadErfolgreich)
                    dialogErgebnis = true;
            }
        }

        /// <summary>
        /// Erstelle den Anzeigepfad für das Fenster
        /// </summary>
        /// <param name="pfadKomplett">Kompletter Pfad</param>
        /// <returns>Pfad für das Fenster</returns>
        private string erstelleAnzeigePfad(string pfadKomplett)
        {
            string anzeigePfad = string.Empty;
            
            // A null or empty path gives an empty display text.
            if(!string.IsNullOrEmpty(pfadKomplett))
            {
                // Example: "C:\Export\daten.zip" is shown as "C:\Export (daten.zip)". A path
                // without a backslash, such as "daten.zip", gives " (daten.zip)".
                string[] pfadeX = pfadKomplett.Split(new char[] { '\\' });

                // Joins every segment except the last, i.e. the folder part.
                anzeigePfad = string.Join("\\", pfadeX, 0, (pfadeX.Length - 1));
                anzeigePfad = anzeigePfad + " (" + pfadeX[pfadeX.Length - 1] + ")";
            }

            return anzeigePfad;
        }
    }
}
