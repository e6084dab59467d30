/*
 * Carries two strings, eigenschaft and methodePfadPruefung, set through the constructor or the
 * setters. It has no logic of its own and, being a struct, is copied on assignment.
 */
namespace QuaroVio.Daten.Datenstrukturen.Strukturen
{
    public struct struktPfadAuswaehlen
    {
        #region private Felder


        private string _eigenschaft;
        private string _methodePfadPruefung;
        #endregion

        #region public Eigenschaften
        public string eigenschaft { get => _eigenschaft; set => _eigenschaft = value; }
        public string methodePfadPruefung { get => _methodePfadPruefung; set => _methodePfadPruefung = value; }
        #endregion

        public struktPfadAuswaehlen(string Eigenschaft, string MethodePruefungPfad) : this()
        {
            eigenschaft = Eigenschaft;
            methodePfadPruefung = MethodePruefungPfad;
        }
    }
}
