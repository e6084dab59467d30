/*
 * Result objects for basal-rate import. IstDatenimport says whether data is taken over, and
 * ZielUebernahmeDaten gives a text that UebernahmeDatenBasis puts into its prompt messages. Both
 * import variants share the base class and always answer true. They differ only in that text:
 * empty for the previous therapy, a localized supplement for the recommended therapy. KeinImport
 * answers false and returns an empty text.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.Interfaces;

namespace QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.UebernahmeBasalrate
{
    public abstract class VerarbeitungImportBasalrateImportBasis : IArtRueckgabeBasalrate
    {
        public abstract string ZielUebernahmeDaten();

        // Therapie besteht ==> Gebe true zurück
        public bool IstDatenimport()
        {
            return true;
        }
    }

    public class VerarbeitungImportBasalrateImportBisherigeTherapie : VerarbeitungImportBasalrateImportBasis
    {
        public override string ZielUebernahmeDaten()
        {
            return string.Empty;
        }
    }

    public class VerarbeitungImportBasalrateImportEmpfohleneTherapie : VerarbeitungImportBasalrateImportBasis
    {
        public override string ZielUebernahmeDaten()
        {
            // The leading space lets the localized supplement go straight after the preceding
            // words in the message template without an extra separator.
            return " " + SprachDateien.ladeZeichenKetten("wbImportPumpendatenAufbereitetZusatzImportEmpfohleneTherapie");
        }
    }

    // Keines der Behandlungsarten trifft zu ==> Gebe false zurück
    public class VerarbeitungImportBasalrateKeinImport : IArtRueckgabeBasalrate
    {
        public bool IstDatenimport()
        {
            return false;
        }

        public string ZielUebernahmeDaten()
        {
            return string.Empty;
        }
    }
}
