/*
 * Specializes UebernahmeDatenBasis for insulin doses, using "wbInsulindosen" as the data kind and
 * the two insulin result objects. A previously empty therapy leads to no import after an
 * information message. Choosing no therapy on the recommended side causes no prompt and no state
 * change, so doses follow the data-sheet therapy. Data counts as present only when the
 * pump-transfer list is non-empty.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.UebernahmeInsulindaten;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Patient.ViewModels;
using QuaroVio.Client.Patient.Funktionen.BilanzzeitraumPruefenUndSetzen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Hilfsfunktionen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;

namespace QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten
{
    public class UebernahmeInsulindaten : UebernahmeDatenBasis<ArtRueckmeldungUebernahme.Interfaces.IArtRueckgabeInsulindaten, VerarbeitungImportInsulindatenKeinImport, VerarbeitungImportInsulindatenBisherigeTherapie>
    {
        protected override string WoerterbuchArtDaten => "wbInsulindosen";
        /// <summary>
        /// A new instance is created on every access. The base class compares by type only, so this
        /// does not affect the is tests.
        /// </summary>
        protected override VerarbeitungImportInsulindatenBisherigeTherapie ArtImportBisherigeTherapie => new VerarbeitungImportInsulindatenBisherigeTherapie();
        protected override VerarbeitungImportInsulindatenKeinImport ArtKeinImport => new VerarbeitungImportInsulindatenKeinImport();

        protected override void ImportKeineInsulintherapieBisher()
        {
            string wbMeldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbImportPumpendatenAufbereitetMeldungInsulindatenKeinImport",
                    SprachDateien.ladeZeichenKetten("wbInsulintherapieBisherKeineGesetzt"));
            ErstelleMeldungUebernahmeDaten(wbMeldung);
            // The assignment needs no cast because the concrete no-import type implements the
            // insulin result interface directly.
            ArtVerarbeitung = ArtKeinImport;
        }

        // Beim Keine Insulintherapie bisher empfohlen werden die Insulindaten der Insulintherapie laut Datenblatt übernommen. 
        protected override artVerarbeitungKeineInsulintherapieSetzen SetzeKeineInsulintherapieEmpfohlen(artInsulinTherapie artTherapie, VmVerlauf vmVerlauf)
        {
            // Returning nichtGesetzt skips the prompt and leaves ArtVerarbeitung unchanged.
            return artVerarbeitungKeineInsulintherapieSetzen.nichtGesetzt;
        }

        protected override void RuecknahmeKeineInsulintherapieEmpfohlen(artKeineInsulintherapie keineInsulintherpieArt)
        {
            // nichts machen
        }

        /// <summary>
        /// Both a null list and an empty list count as no data, and either makes the public entry
        /// points return early or report false.
        /// </summary>
        protected override bool SindDatenFuerUebernahmeVorhanden(VmDatenblatt vmDatenblatt)
        {
            return vmDatenblatt.datenPumpeUebernahme != null && vmDatenblatt.datenPumpeUebernahme.Count > 0;
        }
    }
}
