/*
 * Lets the user pick the insulin preparations a patient uses. The constructor loads the insulin
 * types for the given display mode and chooses the caption text to match. Confirming collects the
 * marked preparations into ausgewaehlteInsulinpraeparate and sets the dialog result to true.
 * Confirming is allowed only while at least one preparation is marked.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Kultur;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using System.Diagnostics.CodeAnalysis;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Logik zur Auswahl der Insulinpraeparate, die der Patient verwendet
    /// </summary>
    [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer")]
    public class VmInsulinpraeparat : BasisKlassen.VmDialogFensterAuswahlBasis
    {

        private readonly InsulinArtListe _listeInsulinArten;

        public InsulinArtListe listeInsulinArten
        {
            get { return _listeInsulinArten; }
        }

        private InsulinpraeparatListe _ausgewaehlteInsulinpraeparate;
        public InsulinpraeparatListe ausgewaehlteInsulinpraeparate
        {
            get => _ausgewaehlteInsulinpraeparate;
            set { _ausgewaehlteInsulinpraeparate = value; }
        }

        private string _beschriftungAuswahl;
        public string beschriftungAuswahl
        {
            get => _beschriftungAuswahl;
            set { _beschriftungAuswahl = value; }
        }

        public VmInsulinpraeparat(AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat artDarstellung)
        {
            // The display mode passed in here also decides which caption setzeBeschriftungAuswahl
            // picks.
            _listeInsulinArten = InsulinArt.ladeListe(artDarstellung, true);
            setzeBeschriftungAuswahl(artDarstellung);
        }

        private void setzeBeschriftungAuswahl(AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat artDarstellung)
        {
            string binding = string.Empty;

            // Only the pump-only mode gets the pump caption; every other mode falls to the general
            // one.
            if (artDarstellung == AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat.anzeigeNurPumpe)
            {
                binding = "wbAuswahlInsulinPraeparatInsulinPumpeDirektAlle";
            }
            else
            {
                binding = "wbAuswahlInsulinPraeparatDirektAlle";
            }

            beschriftungAuswahl = SprachDateien.ladeZeichenKetten(binding);
        }

        #region Methoden für die Statusleiste

        protected override void auswaehlen()
        {
            // The selection is read from the list at confirmation time, not tracked while the user
            // marks entries.
            ausgewaehlteInsulinpraeparate = listeInsulinArten.ausgewaehlteInsulinpraeparate();
            dialogErgebnis = true;
        }

        protected override bool kannAusgewaehltWerden()
        {
            // Confirmation stays disabled until at least one preparation is marked.
            return (listeInsulinArten.holeAnzahlSelektierungen() > 0);
        }

        #endregion
    }
}
