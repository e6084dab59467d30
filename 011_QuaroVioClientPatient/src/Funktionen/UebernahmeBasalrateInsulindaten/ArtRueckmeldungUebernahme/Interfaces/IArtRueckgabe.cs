namespace QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.Interfaces
{
    /// <summary>
    /// Art der Verarbeitung bei der Übernahme von Pumpendaten: Import ja/nein und wohin die Daten gehen.
    /// </summary>
    public interface IArtRueckgabeBasis
    {
        bool IstDatenimport();

        string ZielUebernahmeDaten();
    }

    /// <summary>
    /// Art der Verarbeitung bei der Übernahme der Basalrate.
    /// </summary>
    public interface IArtRueckgabeBasalrate : IArtRueckgabeBasis
    {
    }

    /// <summary>
    /// Art der Verarbeitung bei der Übernahme der Insulindaten.
    /// </summary>
    public interface IArtRueckgabeInsulindaten : IArtRueckgabeBasis
    {
    }
}
