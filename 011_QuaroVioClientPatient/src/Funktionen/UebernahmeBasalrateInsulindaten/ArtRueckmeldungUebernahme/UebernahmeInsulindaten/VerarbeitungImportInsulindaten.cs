/*
 * Result objects for insulin-dose import. BisherigeTherapie answers true and KeinImport answers
 * false. Both return an empty target text, so messages built from ZielUebernahmeDaten get no
 * supplement. UebernahmeDatenBasis switches between them through ArtVerarbeitung.
 */
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.Interfaces;

namespace QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.UebernahmeInsulindaten
{
    // Bisherige Therapie besteht ==> Gebe true zurück
    public class VerarbeitungImportInsulindatenBisherigeTherapie : IArtRueckgabeInsulindaten
    {
        public bool IstDatenimport()
        {
            return true;
        }

        public string ZielUebernahmeDaten()
        {
            return string.Empty;
        }
    }

    // Keines der Behandlungsarten trifft zu ==> Gebe false zurück
    public class VerarbeitungImportInsulindatenKeinImport : IArtRueckgabeInsulindaten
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
