/*
 * View model of the licence agreement dialog shown at start. The user picks one entry of
 * lstOptionen, and the ErmittleDialogErgebnis override turns that choice into the dialog result,
 * saving consent with today's date only on acceptance. While signatur is missing or a demo
 * signature, the import command is made visible. That command sends the bytes of a chosen .dbf
 * file to the server, replaces signatur with the server's answer and sets signaturEingespielt,
 * which stays readable from outside after the dialog.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.LizenzVertrag;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Proxy;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Lizenzvertrag beim Programmstart: Vertragstext anzeigen, annehmen, testen oder ablehnen;
    /// ohne Einrichtungssignatur kann die Signaturdatei (diction.dbf) eingespielt werden.
    /// </summary>
    public class VmLizenzvertrag : VmLizenzvertragBasis
    {
        private LizenzvertragOptionenListe _lstOptionen;
        private LizenzvertragOptionen _ausgewaehlteOption;
        private bool _signaturEingespielt;
        private Visibility _sichtbarkeitSignaturEinspielen;
        private RelayCommand _kommandoSignaturEinspielen;

        /// <summary>
        /// Auswahl: ablehnen, testen, annehmen
        /// </summary>
        public LizenzvertragOptionenListe lstOptionen
        {
            get
            {
                // Loaded on first read and reused afterwards, so bindings and the selected option
                // refer to one list instance.
                if (_lstOptionen == null)
                    _lstOptionen = LizenzvertragOptionen.ladeListe();
                return _lstOptionen;
            }
        }

        public LizenzvertragOptionen ausgewaehlteOption
        {
            get { return _ausgewaehlteOption; }
            set
            {
                _ausgewaehlteOption = value;
                HinweisEigenschaftGeaendert(nameof(ausgewaehlteOption));
            }
        }

        /// <summary>
        /// im Dialog wurde eine Signatur eingespielt
        /// </summary>
        public bool signaturEingespielt
        {
            get { return _signaturEingespielt; }
            private set { _signaturEingespielt = value; }
        }

        public Visibility sichtbarkeitSignaturEinspielen
        {
            get { return _sichtbarkeitSignaturEinspielen; }
            set
            {
                _sichtbarkeitSignaturEinspielen = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitSignaturEinspielen));
            }
        }

        public RelayCommand kommandoSignaturEinspielen
        {
            get
            {
                // Created once on first read, so every binding shares one command instance.
                if (_kommandoSignaturEinspielen == null)
                    _kommandoSignaturEinspielen = new RelayCommand(signaturEinspielen);
                return _kommandoSignaturEinspielen;
            }
        }

        public VmLizenzvertrag(Lizenzvertrag lizenz) : base(lizenz)
        {
        }

        /// <summary>
        /// Keine Auswahl gilt als abgelehnt (LizenzvertragOptionen.istLizenzvertragAbgelehnt).
        /// </summary>
        public bool lizenzvertragAbgelehnt()
        {
            return LizenzvertragOptionen.istLizenzvertragAbgelehnt(ausgewaehlteOption);
        }

        protected override void setzeSichtbarkeitenSignatur()
        {
            // Shown when there is no signature or only a demo one, so the import command can be
            // used; collapsed once a full signature is present.
            sichtbarkeitSignaturEinspielen = istDemoSignatur() ? Visibility.Visible : Visibility.Collapsed;
        }

        protected override string ermittleMeldungSignatur()
        {
            // Uses the same demo test as the visibility, so the message shown and the import
            // button always agree.
            return SprachDateien.ladeZeichenKetten(istDemoSignatur() ? "wbLizenzvertragDemoZustimmen" : "wbLizenzvertragSignaturDa");
        }

        /// <summary>
        /// Angenommen: Zustimmung mit Datum speichern. Testen und Ablehnen speichern nichts; ohne
        /// Zustimmung prüft der Start danach die Testzeit (App.pruefeLizenz, pruefeAblaufLizenzvertrag).
        /// </summary>
        protected override bool ErmittleDialogErgebnis()
        {
            // Acceptance is the only branch that writes anything.
            if (LizenzvertragOptionen.istLizenzvertragAngenommen(ausgewaehlteOption))
            {
                // Both fields are set before speichereDatensatz, so the saved record holds the
                // consent together with its date.
                lizenz.zustimmung = true;
                lizenz.datumZustimmung = DateTime.Today;
                Lizenzvertrag.speichereDatensatz(lizenz);
                return true;
            }

            // Reached for every choice other than acceptance: testing gives true, rejection gives
            // false.
            return !lizenzvertragAbgelehnt();
        }

        private bool istDemoSignatur()
        {
            // A missing signature counts the same as a demo one; the null check also keeps IstDemo
            // from being called on null.
            return signatur == null || signatur.IstDemo();
        }

        /// <summary>
        /// Signaturdatei der Einrichtung auswählen und beim Server einspielen.
        /// </summary>
        private void signaturEinspielen()
        {
            // Only one file can be chosen; the filter pairs the localized description with the
            // pattern in BEZTABELLEDICTION.
            OpenFileDialog dlgOpenSignatur = new OpenFileDialog
            {
                DefaultExt = ".dbf",
                Multiselect = false,
                Filter = SprachDateien.ladeZeichenKetten("wbSignaturDatei") + "|" + BEZTABELLEDICTION
            };

            bool? ergebnis = dlgOpenSignatur.ShowDialog();
            // ShowDialog gives false or null when the dialog is cancelled; only an explicit true
            // continues.
            if (ergebnis.HasValue && ergebnis.Value)
            {
                // The whole file is read into memory and handed to the server as a stream, which
                // the using block disposes after the call returns.
                using (MemoryStream objDatei = new MemoryStream(File.ReadAllBytes(dlgOpenSignatur.FileName)))
                {
                    signatur = ServerStatisch.funktionenClient.signaturEinspielen(objDatei);
                }
                // Set only after the server call returns; if reading the file or the call throws,
                // the flag stays false.
                signaturEingespielt = true;
            }
        }
    }
}
