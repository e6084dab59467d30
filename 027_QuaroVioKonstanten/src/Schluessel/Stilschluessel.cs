/*
 * Holds constant string keys for styles of labels, a radio button and timeline rectangles; each
 * comment at a line's end tells whether that key serves a control or a shape.
 */
namespace QuaroVio.Konstanten.Schluessel
{
    /// <summary>
    /// Const values are copied into calling assemblies at compile time, so changing a key here
    /// needs those callers rebuilt.
    /// </summary>
    public static class Stilschluessel
    {
        public const string SCHLUESSELLABELEINHEITSTIL                      = "StlBasisLabel"; // control
        public const string SCHLUESSELBASISLABELEINGABEMASKEN               = "StlLabelBasisEingabemasken"; // control
        public const string SCHLUESSELSTILBASISRADIOBUTTON                  = "StlBasisRadioButton";
        public const string SCHLUESSELSTILRECTANGLEZEITSTRAHLPUNKTE         = "StlRectangleZeitstrahlPunkte";         // shape
        public const string SCHLUESSELSTILRECTANGLEZEITSTRAHLDURCHGEZOGEN   = "StlRectangleZeitstrahlDurchgezogen";   // shape
    }
}
