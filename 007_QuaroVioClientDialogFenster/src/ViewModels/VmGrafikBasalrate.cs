using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Kultur;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Diagnostics.CodeAnalysis;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Diese Klasse enthält die Logik zur Darstellung der Basalrate als Grafik mit den Charting-Tools.
    /// https://github.com/Live-Charts/Live-Charts#usage
    /// </summary>
    [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer")]
    public class VmGrafikBasalrate : BasisKlassen.VmDialogFensterBasis
    {
        /// <summary>
        /// Set once in the constructor; the chart caption depends on it.
        /// </summary>
        private readonly AuflistungenInsulinTherapie.bisherEmpfohlen _artTherapieBasalrate;

        private Basalrate _basalrate;

        public Basalrate basalrate
        {
            get => _basalrate;
            set
            {
                _basalrate = value;
                HinweisEigenschaftGeaendert(nameof(basalrate));
            }
        }

        private Stamm _stamm;

        public Stamm stamm
        {
            get => _stamm;
            set => _stamm = value;
        }

        private string _beschriftungBasalrateArt;

        public string beschriftungBasalrateArt
        {
            get => _beschriftungBasalrateArt;
            private set
            {
                _beschriftungBasalrateArt = value;
                HinweisEigenschaftGeaendert(nameof(beschriftungBasalrateArt));
            }
        }

        /// <summary>
        /// Initialisiert die Logik im Fenster mit der Grafik zur Basalrate
        /// </summary>
        /// <param name="basRate">
        /// Übergebene Angaben zur Basalrate.
        /// Die Grafik nimmt ihren Inhalt aus dieser Variablen
        /// </param>
        /// <param name="stammdaten">Stammdaten des Patienten mit seinem Geschlecht und Körpergewicht</param>
        /// <param name="artTherapie">Ist es die therapierelevante, bisherige oder die empfohlene Basalratentherapie?</param>
        public VmGrafikBasalrate(
            Basalrate basRate,
            Stamm stammdaten,
            AuflistungenInsulinTherapie.bisherEmpfohlen artTherapie)
        {
            basalrate = basRate;
            stamm = stammdaten;

            _artTherapieBasalrate = artTherapie;

            // Must run after _artTherapieBasalrate is assigned, because the caption is chosen from
            // it.
            setzeArtTherapieBasalrate();
        }

        /// <summary>
        /// Welche Basalrate wird dargestellt?
        /// </summary>
        private void setzeArtTherapieBasalrate()
        {
            // Any enum value other than bisher or empfohlen leaves the key empty, and that empty
            // key is what gets passed to the language lookup.
            string binding = string.Empty;

            switch (_artTherapieBasalrate)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    binding = "wbBisherigeBasalrateAm";
                    break;

                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    binding = "wbEmpfohleneBasalrateAm";
                    break;
            }

            // The private setter raises the change notification, so the caption reaches the view
            // even though it is set from the constructor.
            beschriftungBasalrateArt = SprachDateien.ladeZeichenKetten(binding);
        }
    }
}
