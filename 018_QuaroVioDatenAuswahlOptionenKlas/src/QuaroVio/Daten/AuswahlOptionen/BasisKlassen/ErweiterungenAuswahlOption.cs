using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Daten
{
    /// <summary>
    /// Die statischen Hole-Methoden der AuswahlOption in der Form, in der die Datenklassen sie
    /// aufrufen (option.holeAuswahlOptionLang()). Im Namensraum QuaroVio.Daten, damit alle Klassen
    /// darunter sie ohne eigene Einbindung finden.
    /// </summary>
    public static class ErweiterungenAuswahlOption
    {
        public static string holeAuswahlOptionLang(this AuswahlOption auswahlOption)
        {
            return AuswahlOption.holeAuswahlOptionLang(auswahlOption);
        }

        public static string holeAuswahlOptionKurz(this AuswahlOption auswahlOption)
        {
            return AuswahlOption.holeAuswahlOptionKurz(auswahlOption);
        }

        public static string holeAuswahlSpeicherWert(this AuswahlOption auswahlOption)
        {
            return AuswahlOption.holeAuswahlSpeicherWert(auswahlOption);
        }
    }
}
