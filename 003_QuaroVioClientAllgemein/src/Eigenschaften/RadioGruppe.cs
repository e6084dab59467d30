/*
 * Declares WPF attached properties that hang radio-button group settings, such as layout, a source
 * object, a label and stored values, on any DependencyObject. Each setting pairs a public static
 * DependencyProperty field, owned by RadioGruppe, with Get/Set accessors that only read or write
 * the value on the target. No metadata here has a change or coerce callback, so setting a value
 * just stores it, and the control that reads it must act on it. Each registered name equals its
 * accessor suffix, so rename the constant and the accessors together.
 */
using System.Windows;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    public static class RadioGruppe
    {
        #region Klassenkonstanten

        private const string ANZAHLZEILE = "AnzahlProZeile";
        private const string QUELLERADIOGRUPPE = "QuelleRadioGruppe";
        private const string AUSWAHLAUFHEBEN = "AuswahlAufheben";
        private const string HORIZONTALEAUSRICHTUNG = "HorizontaleAusrichtungRadioButtons";
        private const string VERTEILUNGGLEICHMAESSIG = "VerteilungGleichmaessig";
        private const string BEZEICHNUNG = "BezeichnungRadioButtons";
        private const string SPEICHERWERT = "SpeicherWert";
        private const string SPEICHERWERT2 = "SpeicherWert2";
        private const string SPALTEAUSWAEHLBAR = "SpalteAuswaehlbar";
        private const string ANZEIGEBESCHRIFTUNG = "AnzeigeBeschriftung";
        #endregion

        #region Eigenschaften

        #region AnzahlProZeile

        /// <summary>
        /// Registered with default(int), so an element that never sets it reads 0. The int cast in
        /// the getter cannot fail on unset elements, because GetValue returns that default, and
        /// SetValue refuses values of any other type.
        /// </summary>
        public static readonly DependencyProperty anzahlProZeileEigenschaft
            = DependencyProperty.RegisterAttached(ANZAHLZEILE, typeof(int), typeof(RadioGruppe), new UIPropertyMetadata(default(int)));

        /// <summary>
        /// The accessors take any DependencyObject, not only controls, so the setting can also sit
        /// on non-visual objects.
        /// </summary>
        public static int GetAnzahlProZeile(DependencyObject steuerelement)
            => (int)steuerelement
            .GetValue(anzahlProZeileEigenschaft);

        public static void SetAnzahlProZeile(DependencyObject steuerelement, int wert)
            => steuerelement
            .SetValue(anzahlProZeileEigenschaft, wert);
        #endregion

        #region QuelleRadioGruppe

        /// <summary>
        /// Typed as object with a null default, so the getter needs no cast and any value, null
        /// included, can be attached; readers must check the type they get back.
        /// </summary>
        public static readonly DependencyProperty quelleRadioGruppeEigenschaft
            = DependencyProperty.RegisterAttached(QUELLERADIOGRUPPE, typeof(object), typeof(RadioGruppe), new UIPropertyMetadata(null));

        public static object GetQuelleRadioGruppe(DependencyObject steuerelement)
            => steuerelement
            .GetValue(quelleRadioGruppeEigenschaft);

        public static void SetQuelleRadioGruppe(DependencyObject steuerelement, object wert)
            => steuerelement
            .SetValue(quelleRadioGruppeEigenschaft, wert);
        #endregion

        #region AuswahlAufheben

        /// <summary>
        /// Defaults to false; the registered default also keeps the bool cast in GetAuswahlAufheben
        /// safe on elements that never set it.
        /// </summary>
        public static readonly DependencyProperty auswahlAufhebenEigenschaft
            = DependencyProperty.RegisterAttached(AUSWAHLAUFHEBEN, typeof(bool), typeof(RadioGruppe), new UIPropertyMetadata(false));

        public static bool GetAuswahlAufheben(DependencyObject steuerelement)
            => (bool)steuerelement
            .GetValue(auswahlAufhebenEigenschaft);

        public static void SetAuswahlAufheben(DependencyObject steuerelement, bool wert)
            => steuerelement
            .SetValue(auswahlAufhebenEigenschaft, wert);
        #endregion

        #region HorizontaleAusrichtungRadioButtons

        /// <summary>
        /// Uses the WPF HorizontalAlignment enum and reads Left on every element that does not set
        /// it.
        /// </summary>
        public static readonly DependencyProperty horizontaleAusrichtungRadioButtonsEigenschaft
            = DependencyProperty.RegisterAttached(HORIZONTALEAUSRICHTUNG, typeof(HorizontalAlignment), typeof(RadioGruppe), new UIPropertyMetadata(HorizontalAlignment.Left));

        public static HorizontalAlignment GetHorizontaleAusrichtungRadioButtons(DependencyObject steuerelement)
            => (HorizontalAlignment)steuerelement
            .GetValue(horizontaleAusrichtungRadioButtonsEigenschaft);

        public static void SetHorizontaleAusrichtungRadioButtons(DependencyObject steuerelement, HorizontalAlignment wert)
            => steuerelement
            .SetValue(horizontaleAusrichtungRadioButtonsEigenschaft, wert);
        #endregion
        
        #region VerteilungGleichmaessig

        /// <summary>
        /// Starts as true, so an element reads true unless it explicitly sets false.
        /// </summary>
        public static readonly DependencyProperty verteilungGleichmaessigEigenschaft
            = DependencyProperty.RegisterAttached(VERTEILUNGGLEICHMAESSIG, typeof(bool), typeof(RadioGruppe), new UIPropertyMetadata(true));

        public static bool GetVerteilungGleichmaessig(DependencyObject steuerelement)
            => (bool)steuerelement
            .GetValue(verteilungGleichmaessigEigenschaft);

        public static void SetVerteilungGleichmaessig(DependencyObject steuerelement, bool wert)
            => steuerelement
            .SetValue(verteilungGleichmaessigEigenschaft, wert);

        #endregion

        #region BezeichnungRadioButtons

        /// <summary>
        /// A plain string slot read back through a cast; no validation or coercion is registered
        /// for it.
        /// </summary>
        public static readonly DependencyProperty bezeichnungRadioButtonsEigenschaft
            = DependencyProperty.RegisterAttached(BEZEICHNUNG, typeof(string), typeof(RadioGruppe), new UIPropertyMetadata(""));

        public static string GetBezeichnungRadioButtons(DependencyObject steuerelement)
            => (string)steuerelement
            .GetValue(bezeichnungRadioButtonsEigenschaft);

        public static void SetBezeichnungRadioButtons(DependencyObject steuerelement, string wert)
            => steuerelement
            .SetValue(bezeichnungRadioButtonsEigenschaft, wert);
        #endregion

        #region SpeicherWert

        /// <summary>
        /// SpeicherWert and SpeicherWert2 are independent object slots with null defaults; because
        /// each has its own registered name, setting one never changes the other.
        /// </summary>
        public static readonly DependencyProperty speicherWertEigenschaft
            = DependencyProperty.RegisterAttached(SPEICHERWERT, typeof(object), typeof(RadioGruppe), new UIPropertyMetadata(null));

        public static object GetSpeicherWert(DependencyObject steuerelement)
            => steuerelement
            .GetValue(speicherWertEigenschaft);

        public static void SetSpeicherWert(DependencyObject steuerelement, object wert)
            => steuerelement
            .SetValue(speicherWertEigenschaft, wert);
        #endregion

        #region SpeicherWert2

        /// <summary>
        /// The second stored-value slot, separate from SpeicherWert; reading it on an element that
        /// set only SpeicherWert gives null, not that value.
        /// </summary>
        public static readonly DependencyProperty speicherWert2Eigenschaft
            = DependencyProperty.RegisterAttached(SPEICHERWERT2, typeof(object), typeof(RadioGruppe), new UIPropertyMetadata(null));

        public static object GetSpeicherWert2(DependencyObject steuerelement)
            => steuerelement
            .GetValue(speicherWert2Eigenschaft);

        public static void SetSpeicherWert2(DependencyObject steuerelement, object wert)
            => steuerelement
            .SetValue(speicherWert2Eigenschaft, wert);
        #endregion

        #region SpalteAuswaehlbar

        /// <summary>
        /// Falls back to -1 rather than 0 when unset, unlike AnzahlProZeile; code that compares
        /// against this fallback must stay in step with the metadata here.
        /// </summary>
        public static readonly DependencyProperty SpalteAuswaehlbarEigenschaft
            = DependencyProperty.RegisterAttached(SPALTEAUSWAEHLBAR, typeof(int), typeof(RadioGruppe), new UIPropertyMetadata(-1));

        public static int GetSpalteAuswaehlbar(DependencyObject steuerelement)
            => (int)steuerelement
            .GetValue(SpalteAuswaehlbarEigenschaft);

        public static void SetSpalteAuswaehlbar(DependencyObject steuerelement, int wert)
            => steuerelement
            .SetValue(SpalteAuswaehlbarEigenschaft, wert);
        #endregion

        #region AnzeigeBeschriftung

        /// <summary>
        /// Defaults to true, like VerteilungGleichmaessig, so elements read true unless they set it
        /// off.
        /// </summary>
        public static readonly DependencyProperty AnzeigeBeschriftungEigenschaft
            = DependencyProperty.RegisterAttached(ANZEIGEBESCHRIFTUNG, typeof(bool), typeof(RadioGruppe), new UIPropertyMetadata(true));

        public static bool GetAnzeigeBeschriftung(DependencyObject steuerelement)
            => (bool)steuerelement
            .GetValue(AnzeigeBeschriftungEigenschaft);

        public static void SetAnzeigeBeschriftung(DependencyObject steuerelement, bool wert)
            => steuerelement
            .SetValue(AnzeigeBeschriftungEigenschaft, wert);
        #endregion

        #endregion
    }
}
