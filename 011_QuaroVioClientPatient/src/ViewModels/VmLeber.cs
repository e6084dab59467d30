/*
 * Backs the liver ultrasound subform. It binds a Leber record that aktualisiereVM obtains from the
 * parent datasheet view model. It also exposes four selection lists, each loaded once per
 * instance. Date edits go through setzeUntersuchungsdatum before the change notification is
 * raised. A help command opens a document, but only when the language is set to de-DE or de-AT.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.SprachenSchalter;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Lebersono;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Mediator.Kommandos;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmLeber : VmEingabeUntermaskenUnabhaengigBasis
    {
        #region Eigene Membervariablen

        private Leber _leber;
        /// <summary>
        /// The four selection lists are loaded once, when the instance is created, and the
        /// properties below always hand out these same instances.
        /// </summary>
        private readonly EchogenitaetLeberSonoListe _lstLeberEchogenitaet = EchogenitaetLeberSono.ladeListe();
        private readonly EchoverteilungLeberListe _lstLeberEchoverteilung = EchoverteilungLeber.ladeListe();
        private readonly AbgrenzbarkeitLebervenenListe _lstLebervenen = AbgrenzbarkeitLebervenen.ladeListe();
        private readonly SonoWinkelLeberListe _lstLeberUnterrand = SonoWinkelLeber.ladeListe();
        private RelayCommand _kommandoHinweisLebersono;
        #endregion

        #region Konstruktoren

        public VmLeber(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // Every bound property reads through this record, so it is assigned here before any
            // binding can reach it.
            leber = aktualisiereVM<Leber>(vmDatenblattUebergeordnet);
        }

        #endregion
        #region Eigene Properties
        public EchogenitaetLeberSonoListe lstLeberEchogenitaet => _lstLeberEchogenitaet;
        public EchoverteilungLeberListe lstLeberEchoverteilung => _lstLeberEchoverteilung;
        public AbgrenzbarkeitLebervenenListe lstLebervenen => _lstLebervenen;
        public SonoWinkelLeberListe lstLeberUnterrand => _lstLeberUnterrand;

        public DateTime? untersuchungsdatumNullable
        {
            get => leber.untersuchungsdatum;
            set
            {
                // The stored date is whatever setzeUntersuchungsdatum returns from the current
                // value, the requested value and the record, not the raw value.
                leber.untersuchungsdatum = setzeUntersuchungsdatum(leber.untersuchungsdatum, value, leber);
                HinweisEigenschaftGeaendert(nameof(untersuchungsdatumNullable));
            }
        }

        public Leber leber
        {
            get => _leber;
            set => _leber = value;
        }

        public Visibility hinweisSichtbar
        {
            get
            {
                // Hidden, unlike Collapsed, keeps the hint's layout space in WPF, so the form
                // keeps the same shape in every language.
                if (istEingestellteSpracheDeutsch) return Visibility.Visible;
                return Visibility.Hidden;
            }
        }

        public RelayCommand kommandoHinweisLebersono
        {
            get
            {
                // The command is created lazily and cached, so each binding gets the same
                // instance.
                if (_kommandoHinweisLebersono == null)
                    _kommandoHinweisLebersono = new RelayCommand(rufeHinweisLebersonoAuf);
                return _kommandoHinweisLebersono;
            }
        }

        #endregion
        #region Eigene Methoden

        private void rufeHinweisLebersonoAuf()
        {
            string unterlagenDatei = "";
            // Only de-DE and de-AT map to a document; any other language leaves the name empty,
            // and the method returns below without opening anything.
            switch (eingestellteSprache)
            {
                case "de-DE":
                    unterlagenDatei = "leberhinw.xps";
                    break;
                case "de-AT":
                    unterlagenDatei = "leberhinw.xps";
                    break;
                default:
                    break;
            }

            if (unterlagenDatei == "") return;
            // The parts are joined with no separator added, so the setting must end in a
            // backslash; for example, "D:\\Q\\" gives "D:\\Q\\Unterlagen\\leberhinw.xps".
            string strPfad = Konfiguration.ladeEinstellung("DirectoryPath") + "Unterlagen\\" +
                             unterlagenDatei;

            new AufrufAnzeigeHilfe().RufeAnzeigeHilfeAuf(strPfad);

        }
        #endregion

        /// <summary>
        /// This subform makes no checks, so it always reports valid.
        /// </summary>
        public override bool validiereDaten()
        {
            return true; 
        }

    }
}
