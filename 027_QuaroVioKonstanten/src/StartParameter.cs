/*
 * Command-line switch names, each "--" plus a word, e.g. IMPORTDATEI is "--Importdatei".
 */
using static QuaroVio.Konstanten.SatzZeichenKetten;

namespace QuaroVio.Konstanten
{
    public static class StartParameter
    {
        private const string PRAEFIX = BINDESTRICH + BINDESTRICH;
        public const string SIGNATUR = PRAEFIX + "DPVSignatur";

        public const string IMPORTDATEI = PRAEFIX + "Importdatei";
    }
}
