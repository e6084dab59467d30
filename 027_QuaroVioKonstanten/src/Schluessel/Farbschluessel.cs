/*
 * Three public string constants; each value is its name without the SCHLUESSEL prefix, in mixed
 * case.
 */
namespace QuaroVio.Konstanten.Schluessel
{
    public static class Farbschluessel
    {
        public const string SCHLUESSELPINSELHINTERGRUNDWERTFALSCH = "PinselHintergrundWertFalsch";
        public const string SCHLUESSELPINSELVORDERGRUNDWERTFALSCH = "PinselVordergrundWertFalsch";
        public const string SCHLUESSELPINSELVORDERGRUND = "PinselVordergrund";
    }
}
