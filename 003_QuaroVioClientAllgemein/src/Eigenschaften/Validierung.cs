/*
 * Declares WPF attached properties that carry input-check settings, such as patterns, length and
 * decimal limits, normal-range bounds, empty-value texts and a unit, on a UIElement. Each setting
 * is a private DependencyProperty field owned by Validierung and reached only through its public
 * Get/Set pair. The accessors take UIElement, so they attach only to UIElements, unlike the
 * DependencyObject accessors in RadioGruppe. No metadata here has a change or coerce callback, so
 * setting a value only stores it, and any checking happens where the values are read. Several
 * settings come in pairs, the second with a 2 suffix, and each has its own registered name and
 * default.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System.Windows;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    public static class Validierung
    {
        #region Klassenkonstanten

        private const string REGULAERERAUSDRUCKZEICHEN1 = "RegulaererAusdruckZeichen";
        private const string REGULAERERAUSDRUCKZEICHEN2 = "RegulaererAusdruckZeichen2";
        private const string REGULAERERAUSDRUCKIGNORIEREGROSSKLEIN1 = "RegulaererAusdruckIgnoriereGrossKlein";
        private const string REGULAERERAUSDRUCKIGNORIEREGROSSKLEIN2 = "RegulaererAusdruckIgnoriereGrossKlein2";
        private const string REGULAERERAUSDRUCKKOMPLETT = "RegulaererAusdruckKomplett";
        private const string NACHKOMMASTELLEN1 = "Nachkommastellen";
        private const string EINGABEFORMAT1 = "Eingabeformat";
        private const string MINIMALELAENGE1 = "MinimaleLaenge";
        private const string MAXIMALELAENGE1 = "MaximaleLaenge";
        private const string MAXIMALELAENGE2 = "MaximaleLaenge2";
        private const string NORMALBEREICHUNTERGRENZE = "NormalbereichUntergrenze";
        private const string NORMALBEREICHOBERGRENZE = "NormalbereichObergrenze";
        private const string NORMALBEREICHARTUEBERPRUEFUNG = "UeberpruefungNormalbereich";
        private const string NUROBERGRENZE = "NurObergrenze";
        private const string LEEREWERT1 = "LeererWert";
        private const string LEEREWERT2 = "LeererWert2";

        #endregion

        #region Anfügbare Eigenschaften

        #region RegulaererAusdruckZeichen

        /// <summary>
        /// The pattern is attached per element. The paired ...Zeichen2 property is a separate slot,
        /// so setting only this one leaves the second at its default instead of copying the value
        /// across.
        /// </summary>
        private static readonly DependencyProperty regulaererAusdruckZeichenEigenschaft
            = DependencyProperty.RegisterAttached(REGULAERERAUSDRUCKZEICHEN1, typeof(string), typeof(Validierung), new FrameworkPropertyMetadata(string.Empty));

        public static string GetRegulaererAusdruckZeichen(UIElement steuerelement)
            => (string)steuerelement
            .GetValue(regulaererAusdruckZeichenEigenschaft);

        public static void SetRegulaererAusdruckZeichen(UIElement steuerelement, string wert)
            => steuerelement
            .SetValue(regulaererAusdruckZeichenEigenschaft, wert);

        #endregion

        #region RegulaererAusdruckZeichen2

        /// <summary>
        /// Second pattern slot; nothing here falls back from it to the first, so a reader that
        /// wants such a fallback must code it.
        /// </summary>
        private static readonly DependencyProperty regulaererAusdruckZeichen2Eigenschaft
            = DependencyProperty.RegisterAttached(REGULAERERAUSDRUCKZEICHEN2, typeof(string), typeof(Validierung), new FrameworkPropertyMetadata(""));

        public static string GetRegulaererAusdruckZeichen2(UIElement steuerelement)
            => (string)steuerelement
            .GetValue(regulaererAusdruckZeichen2Eigenschaft);

        public static void SetRegulaererAusdruckZeichen2(UIElement steuerelement, string wert)
            => steuerelement
            .SetValue(regulaererAusdruckZeichen2Eigenschaft, wert);

        #endregion

        #region RegulaererAusdruckIgnoriereGrossKlein

        /// <summary>
        /// Defaults to true, so the flag reads as on unless an element sets false. Its ...2
        /// counterpart below is independent and also starts true, so the two patterns can differ in
        /// case handling.
        /// </summary>
        private static readonly DependencyProperty RegulaererAusdruckIgnoriereGrossKleinEigenschaft
            = DependencyProperty.RegisterAttached(REGULAERERAUSDRUCKIGNORIEREGROSSKLEIN1, typeof(bool), typeof(Validierung), new FrameworkPropertyMetadata(true));

        public static bool GetRegulaererAusdruckIgnoriereGrossKlein(UIElement steuerelement)
            => (bool)steuerelement
            .GetValue(RegulaererAusdruckIgnoriereGrossKleinEigenschaft);

        public static void SetRegulaererAusdruckIgnoriereGrossKlein(UIElement steuerelement, bool wert)
            => steuerelement
            .SetValue(RegulaererAusdruckIgnoriereGrossKleinEigenschaft, wert);

        #endregion

        #region RegulaererAusdruckIgnoriereGrossKlein2

        /// <summary>
        /// Separate from the first case flag; changing one never affects the other.
        /// </summary>
        private static readonly DependencyProperty RegulaererAusdruckIgnoriereGrossKlein2Eigenschaft
            = DependencyProperty.RegisterAttached(REGULAERERAUSDRUCKIGNORIEREGROSSKLEIN2, typeof(bool), typeof(Validierung), new FrameworkPropertyMetadata(true));

        public static bool GetRegulaererAusdruckIgnoriereGrossKlein2(UIElement steuerelement)
            => (bool)steuerelement
            .GetValue(RegulaererAusdruckIgnoriereGrossKlein2Eigenschaft);

        public static void SetRegulaererAusdruckIgnoriereGrossKlein2(UIElement steuerelement, bool wert)
            => steuerelement
            .SetValue(RegulaererAusdruckIgnoriereGrossKlein2Eigenschaft, wert);

        #endregion

        #region RegulaererAusdruckKomplett

        /// <summary>
        /// Held apart from the character patterns above; no metadata links it to them or to
        /// PruefeEinzelzeichen, so each is read and stored on its own.
        /// </summary>
        private static readonly DependencyProperty regulaererAusdruckKomplettEigenschaft
            = DependencyProperty.RegisterAttached(REGULAERERAUSDRUCKKOMPLETT, typeof(string), typeof(Validierung), new FrameworkPropertyMetadata(""));

        public static string GetRegulaererAusdruckKomplett(UIElement steuerelement)
            => (string)steuerelement
            .GetValue(regulaererAusdruckKomplettEigenschaft);

        public static void SetRegulaererAusdruckKomplett(UIElement steuerelement, string wert)
            => steuerelement
            .SetValue(regulaererAusdruckKomplettEigenschaft, wert);
        
        #endregion

        #region Nachkommastellen

        /// <summary>
        /// Starts at 0. Without a coerce callback, negative counts are also accepted and stored as
        /// given, so any limit on them lies with the reader.
        /// </summary>
        private static readonly DependencyProperty nachkommastellenEigenschaft
            = DependencyProperty.RegisterAttached(NACHKOMMASTELLEN1, typeof(int), typeof(Validierung), new UIPropertyMetadata(0));

        public static int GetNachkommastellen(UIElement steuerelement)
            => (int)steuerelement
            .GetValue(nachkommastellenEigenschaft);

        public static void SetNachkommastellen(UIElement steuerelement, int wert)
            => steuerelement
            .SetValue(nachkommastellenEigenschaft, wert);

        #endregion

        #region Eingabeformat

        /// <summary>
        /// A free-form string that no callback parses; its meaning depends only on the code that
        /// reads it.
        /// </summary>
        private static readonly DependencyProperty eingabeformatEigenschaft
            = DependencyProperty.RegisterAttached(EINGABEFORMAT1, typeof(string), typeof(Validierung), new UIPropertyMetadata(""));

        public static string GetEingabeformat(UIElement steuerelement)
            => (string)steuerelement
            .GetValue(eingabeformatEigenschaft);

        public static void SetEingabeformat(UIElement steuerelement, string wert)
            => steuerelement
            .SetValue(eingabeformatEigenschaft, wert);

        #endregion

        #region MinimaleLaenge

        /// <summary>
        /// Both length limits start at 0 and have no callbacks, so nothing here keeps
        /// MinimaleLaenge at or below MaximaleLaenge; setting 5 and 3 stores both unchanged.
        /// </summary>
        private static readonly DependencyProperty minimaleLaengeEigenschaft
            = DependencyProperty.RegisterAttached(MINIMALELAENGE1, typeof(int), typeof(Validierung), new UIPropertyMetadata(0));

        public static int GetMinimaleLaenge(UIElement steuerelement)
            => (int)steuerelement
            .GetValue(minimaleLaengeEigenschaft);

        public static void SetMinimaleLaenge(UIElement steuerelement, int wert)
            => steuerelement
            .SetValue(minimaleLaengeEigenschaft, wert);

        #endregion

        #region MaximaleLaenge

        /// <summary>
        /// Independent of MaximaleLaenge2 below: each length limit is stored on its own and
        /// defaults to 0.
        /// </summary>
        private static readonly DependencyProperty maximaleLaengeEigenschaft
            = DependencyProperty.RegisterAttached(MAXIMALELAENGE1, typeof(int), typeof(Validierung), new UIPropertyMetadata(0));

        public static int GetMaximaleLaenge(UIElement steuerelement)
            => (int)steuerelement
            .GetValue(maximaleLaengeEigenschaft);

        public static void SetMaximaleLaenge(UIElement steuerelement, int wert)
            => steuerelement
            .SetValue(maximaleLaengeEigenschaft, wert);

        #endregion

        #region MaximaleLaenge2

        /// <summary>
        /// Second maximum-length slot; an element that sets only MaximaleLaenge still reads 0 here.
        /// </summary>
        private static readonly DependencyProperty maximaleLaenge2Eigenschaft
            = DependencyProperty.RegisterAttached(MAXIMALELAENGE2, typeof(int), typeof(Validierung), new UIPropertyMetadata(0));
        
        public static int GetMaximaleLaenge2(UIElement steuerelement)
            => (int)steuerelement
            .GetValue(maximaleLaenge2Eigenschaft);

        public static void SetMaximaleLaenge2(UIElement steuerelement, int wert)
            => steuerelement
            .SetValue(maximaleLaenge2Eigenschaft, wert);

        #endregion

        #region NormalbereichUntergrenze

        /// <summary>
        /// Both range bounds default to -1.0 rather than 0.0. No callback compares them, so an
        /// Untergrenze of 10.0 with an Obergrenze of 5.0 is stored unchanged, and any ordering
        /// check falls to the reader.
        /// </summary>
        private static readonly DependencyProperty normalbereichUntergrenzeEigenschaft
            = DependencyProperty.RegisterAttached(NORMALBEREICHUNTERGRENZE, typeof(double), typeof(Validierung), new UIPropertyMetadata(-1.0));

        public static double GetNormalbereichUntergrenze(UIElement steuerelement)
            => (double)steuerelement
            .GetValue(normalbereichUntergrenzeEigenschaft);

        public static void SetNormalbereichUntergrenze(UIElement steuerelement, double wert)
            => steuerelement
            .SetValue(normalbereichUntergrenzeEigenschaft, wert);

        #endregion

        #region NormalbereichObergrenze

        /// <summary>
        /// Stored separately from the lower bound; setting it leaves Untergrenze untouched.
        /// </summary>
        private static readonly DependencyProperty normalbereichObergrenzeEigenschaft
            = DependencyProperty.RegisterAttached(NORMALBEREICHOBERGRENZE, typeof(double), typeof(Validierung), new UIPropertyMetadata(-1.0));

        public static double GetNormalbereichObergrenze(UIElement steuerelement)
            => (double)steuerelement
            .GetValue(normalbereichObergrenzeEigenschaft);

        public static void SetNormalbereichObergrenze(UIElement steuerelement, double wert)
            => steuerelement
            .SetValue(normalbereichObergrenzeEigenschaft, wert);

        #endregion

        #region UeberpruefungNormalbereich

        /// <summary>
        /// Defaults to keine, so no normal-range check applies unless one is attached.
        /// </summary>
        private static readonly DependencyProperty ueberpruefungNormalbereichEigenschaft
            = DependencyProperty.RegisterAttached(NORMALBEREICHARTUEBERPRUEFUNG, typeof(AuflistungenVerlauf.ueberpruefungNormalbereich), typeof(Validierung), new UIPropertyMetadata(AuflistungenVerlauf.ueberpruefungNormalbereich.keine));

        public static AuflistungenVerlauf.ueberpruefungNormalbereich GetUeberpruefungNormalbereich(UIElement steuerelement)
            => (AuflistungenVerlauf.ueberpruefungNormalbereich)steuerelement
            .GetValue(ueberpruefungNormalbereichEigenschaft);

        /// <summary>
        /// The setter takes the same enum type used at registration, so a value of another enum
        /// type is rejected at compile time.
        /// </summary>
        public static void SetUeberpruefungNormalbereich(UIElement steuerelement, AuflistungenVerlauf.ueberpruefungNormalbereich wert)
            => steuerelement
            .SetValue(ueberpruefungNormalbereichEigenschaft, wert);

        #endregion

        #region NurObergrenze

        /// <summary>
        /// A plain flag, false until set; setting it does not change the stored Untergrenze value.
        /// </summary>
        private static readonly DependencyProperty nurObergrenzeEigenschaft
            = DependencyProperty.RegisterAttached(NUROBERGRENZE, typeof(bool), typeof(Validierung), new UIPropertyMetadata(false));

        public static bool GetNurObergrenze(UIElement steuerelement)
            => (bool)steuerelement
            .GetValue(nurObergrenzeEigenschaft);

        public static void SetNurObergrenze(UIElement steuerelement, bool wert)
            => steuerelement
            .SetValue(nurObergrenzeEigenschaft, wert);

        #endregion

        #region LeererWert

        /// <summary>
        /// LeererWert and LeererWert2 are independent string slots, each with its own registered
        /// name; setting one leaves the other at its default.
        /// </summary>
        private static readonly DependencyProperty leererWertEigenschaft
            = DependencyProperty.RegisterAttached(LEEREWERT1, typeof(string), typeof(Validierung), new UIPropertyMetadata(""));

        public static string GetLeererWert(UIElement steuerelement)
            => (string)steuerelement
            .GetValue(leererWertEigenschaft);

        public static void SetLeererWert(UIElement steuerelement, string wert)
            => steuerelement
            .SetValue(leererWertEigenschaft, wert);

        #endregion

        #region LeererWert2

        private static readonly DependencyProperty leererWert2Eigenschaft
            = DependencyProperty.RegisterAttached(LEEREWERT2, typeof(string), typeof(Validierung), new UIPropertyMetadata(""));

        public static string GetLeererWert2(UIElement steuerelement)
            => (string)steuerelement
            .GetValue(leererWert2Eigenschaft);

        public static void SetLeererWert2(UIElement steuerelement, string wert)
            => steuerelement
            .SetValue(leererWert2Eigenschaft, wert);

        #endregion

        #region PruefeEinzelzeichen

        /// <summary>
        /// Registered with a string literal instead of a class constant, like the two properties
        /// after it; the literal must still match the Get/Set suffix. It defaults to true.
        /// </summary>
        private static readonly DependencyProperty PruefeEinzelzeichenEigenschaft
            = DependencyProperty.RegisterAttached("PruefeEinzelzeichen", typeof(bool), typeof(Validierung), new UIPropertyMetadata(true));
        
        public static bool GetPruefeEinzelzeichen(UIElement steuerelement)
            => (bool)steuerelement
            .GetValue(PruefeEinzelzeichenEigenschaft);

        public static void SetPruefeEinzelzeichen(UIElement steuerelement, bool wert)
            => steuerelement
            .SetValue(PruefeEinzelzeichenEigenschaft, wert);

        #endregion

        #region ErsetzeDezimaltrennzeichen

        /// <summary>
        /// Defaults to true, so elements read true unless they explicitly set false.
        /// </summary>
        private static readonly DependencyProperty ErsetzeDezimaltrennzeichenEigenschaft
            = DependencyProperty.RegisterAttached("ErsetzeDezimaltrennzeichen", typeof(bool), typeof(Validierung), new UIPropertyMetadata(true));

        public static bool GetErsetzeDezimaltrennzeichen(UIElement steuerelement)
            => (bool)steuerelement
            .GetValue(ErsetzeDezimaltrennzeichenEigenschaft);

        public static void SetErsetzeDezimaltrennzeichen(UIElement steuerelement, bool wert)
            => steuerelement
            .SetValue(ErsetzeDezimaltrennzeichenEigenschaft, wert);

        #endregion

        #region ParameterEinheit

        /// <summary>
        /// Defaults to null, so GetParameterEinheit returns null on elements without an attached
        /// unit, and callers must handle that case.
        /// </summary>
        private static readonly DependencyProperty ParameterEinheitEigenschaft
            = DependencyProperty.RegisterAttached("ParameterEinheit", typeof(EinheitParameter), typeof(Validierung), new UIPropertyMetadata(null));
        
        public static EinheitParameter GetParameterEinheit(UIElement steuerelement)
            => (EinheitParameter)steuerelement
            .GetValue(ParameterEinheitEigenschaft);

        public static void SetParameterEinheit(UIElement steuerelement, EinheitParameter wert)
            => steuerelement
            .SetValue(ParameterEinheitEigenschaft, wert);
        
        #endregion

        #endregion
    }
}
