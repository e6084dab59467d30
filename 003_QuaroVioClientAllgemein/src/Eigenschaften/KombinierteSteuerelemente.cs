/*
 * Declares a static set of WPF attached dependency properties, so that any element can carry extra
 * label texts, values, styles, column widths, commands with parameters, tooltip data, a geometry,
 * visibilities, status bar texts and templates. Each property is registered once, under its name
 * constant, in a private static readonly field while the type initializes, and is exposed through
 * a public Get/Set pair that reads or writes the target element's own value store. None of the
 * registrations has a change callback or coercion, so setting a value only stores it and raises
 * the normal dependency-property change notification for bindings. Unset values fall back to
 * per-property defaults: an empty string, null, Visible, or a Style loaded from resources.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Eigenschaften;
using QuaroVio.Client.Allgemein.Objekte;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{

    /// <summary>
    /// Static and without instance state: every value lives on the DependencyObject it was set on,
    /// and this class only owns the registration keys that the accessors use.
    /// </summary>
    public static class KombinierteSteuerelemente
    {
        #region Konstanten

        /// <summary>
        /// Registration names, passed to DependencyProperty.RegisterAttached. Each must stay
        /// distinct, because registering the same name twice for this owner type throws. That would
        /// make the type initializer fail, and every member of the class would then be unusable.
        /// </summary>
        private const string BEZEICHNUNGLABEL1 = "BezeichnungLabel";
        private const string BEZEICHNUNGLABEL2 = "BezeichnungLabel2";
        private const string BEZEICHNUNGLABEL3 = "BezeichnungLabel3";

        /// <summary>
        /// Names of the three Wert properties. These are registered as string, so any number or
        /// object has to be turned into text before it can be stored.
        /// </summary>
        private const string WERT1 = "Wert";
        private const string WERT2 = "Wert2";
        private const string WERT3 = "Wert3";

        /// <summary>
        /// Stil and Stil2 are the Style-typed entries. The separate StilLabel and StilLabelEinheit
        /// names below are the only ones whose defaults are loaded from resources instead of being
        /// null.
        /// </summary>
        private const string STIL1 = "Stil";
        private const string STIL2 = "Stil2";

        private const string STILLABEL = "StilLabel";
        private const string STILLABELEINHEIT = "StilLabelEinheit";

        private const string STILCONTENTCONTROL1 = "StilContentControl1";
        private const string STILCONTENTCONTROL2 = "StilContentControl2";

        /// <summary>
        /// Tooltip names cover two plain strings, a ControlTemplate and a ToolTipTexte key. They
        /// are four independent properties with no link between them in this class.
        /// </summary>
        private const string TOOLTIP = "Tooltip";
        private const string TOOLTIP2 = "Tooltip2";
        private const string TOOLTIPCONTROLTEMPLATE = "TooltipControlTemplate";
        private const string TOOLTIPTEXTSCHLUESSEL = "TooltipTextSchluessel";


        /// <summary>
        /// Six column-width names. The matching properties store the widths as plain strings, not
        /// as GridLength, so nothing here parses them.
        /// </summary>
        private const string BREITESPALTE1 = "BreiteSpalte1";
        private const string BREITESPALTE2 = "BreiteSpalte2";
        private const string BREITESPALTE3 = "BreiteSpalte3";
        private const string BREITESPALTE4 = "BreiteSpalte4";
        private const string BREITESPALTE5 = "BreiteSpalte5";
        private const string BREITESPALTE6 = "BreiteSpalte6";

        private const string DATENVORLAGE = "DatenVorlage";

        private const string GEOMETRIEPFAD = "GeometriePfad";

        /// <summary>
        /// Three command slots and five parameter slots. This class does not pair them: Kommando2
        /// is not tied to KommandoParameter2 by anything here.
        /// </summary>
        private const string KOMMANDO = "Kommando";
        private const string KOMMANDO2 = "Kommando2";
        private const string KOMMANDO3 = "Kommando3";

        private const string KOMMANDOKONVERTIERER = "KommandoKonvertierer";

        private const string KOMMANDOPARAMETER = "KommandoParameter";
        private const string KOMMANDOPARAMETER2 = "KommandoParameter2";
        private const string KOMMANDOPARAMETER3 = "KommandoParameter3";
        private const string KOMMANDOPARAMETER4 = "KommandoParameter4";
        private const string KOMMANDOPARAMETER5 = "KommandoParameter5";

        /// <summary>
        /// Visibility names. All three properties default to Visible and are independent of the
        /// element's own Visibility property.
        /// </summary>
        private const string SICHTBARKEITSTEUERELEMENT = "SichtbarkeitSteuerelement";
        private const string SICHTBARKEITSCHALTFLAECHE = "SichtbarkeitSchaltflaeche";
        private const string SICHTBARKEITZWEITESCHALTFLAECHE = "SichtbarkeitZweiteSchaltflaeche";

        private const string STATUSBARTEXT1 = "StatusBarText";
        private const string STATUSBARTEXT2 = "StatusBarText2";

        private const string VORLAGEELEMENT = "VorlageElement";

        #endregion


        #region AngehängteEigenschaften

        #region BezeichnungLabel

        /// <summary>
        /// Registered with an empty-string default, so GetBezeichnungLabel returns "" rather than
        /// null for an element on which nothing was set. An explicit SetBezeichnungLabel(x, null)
        /// still stores null, because the property type is string and accepts null.
        /// </summary>
        private static readonly DependencyProperty bezeichnungLabelEigenschaft
            = DependencyProperty.RegisterAttached(BEZEICHNUNGLABEL1, typeof(string),
                typeof(KombinierteSteuerelemente), new UIPropertyMetadata(""));
        /// <summary>
        /// Unlike every other accessor pair here, this pair takes UIElement instead of
        /// DependencyObject. It can therefore only be read or written on UIElement-derived objects,
        /// while the underlying property itself is attached to any DependencyObject.
        /// </summary>
        public static string GetBezeichnungLabel(UIElement steuerelement)
        {
            // The cast cannot fail on a stored value, because WPF's SetValue rejects anything that
            // is not a string or null for this property type.
            return (string)steuerelement.GetValue(bezeichnungLabelEigenschaft);
        }
        public static void SetBezeichnungLabel(UIElement steuerelement, string wert)
        {
            steuerelement.SetValue(bezeichnungLabelEigenschaft, wert);
        }

        /// <summary>
        /// Same shape as the first label: string type with an "" default, so an unset second or
        /// third label reads as empty text, not null.
        /// </summary>
        private static readonly DependencyProperty BezeichnungLabel2Eigenschaft
            = DependencyProperty.RegisterAttached(BEZEICHNUNGLABEL2, typeof(string),
                typeof(KombinierteSteuerelemente), new UIPropertyMetadata(""));
        /// <summary>
        /// Takes DependencyObject, so this label can be attached to non-UIElement objects as well,
        /// unlike GetBezeichnungLabel above.
        /// </summary>
        public static string GetBezeichnungLabel2(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(BezeichnungLabel2Eigenschaft);
        }
        public static void SetBezeichnungLabel2(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(BezeichnungLabel2Eigenschaft, wert);
        }

        private static readonly DependencyProperty BezeichnungLabel3Eigenschaft
            = DependencyProperty.RegisterAttached(BEZEICHNUNGLABEL3, typeof(string),
                typeof(KombinierteSteuerelemente), new UIPropertyMetadata(""));
        public static string GetBezeichnungLabel3(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(BezeichnungLabel3Eigenschaft);
        }
        public static void SetBezeichnungLabel3(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(BezeichnungLabel3Eigenschaft, wert);
        }

        #endregion


        #region Wert, Wert2, Wert3

        /// <summary>
        /// Default is null, not "". An unset Wert therefore reads as null, unlike the label
        /// properties, and callers comparing with "" must handle both.
        /// </summary>
        private static readonly DependencyProperty wertEigenschaft
            = DependencyProperty.RegisterAttached(WERT1, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        /// <summary>
        /// Returns null both when nothing was set and when null was set explicitly; the two cases
        /// look the same to a caller.
        /// </summary>
        public static string GetWert(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(wertEigenschaft);
        }
        public static void SetWert(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(wertEigenschaft, wert);
        }

        /// <summary>
        /// Second value slot, independent of Wert: setting one never changes the other, and both
        /// default to null.
        /// </summary>
        private static readonly DependencyProperty wert2Eigenschaft
            = DependencyProperty.RegisterAttached(WERT2, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static string GetWert2(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(wert2Eigenschaft);
        }
        public static void SetWert2(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(wert2Eigenschaft, wert);
        }

        /// <summary>
        /// Third value slot with the same null default and string type as the other two.
        /// </summary>
        private static readonly DependencyProperty wert3Eigenschaft
            = DependencyProperty.RegisterAttached(WERT3, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static string GetWert3(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(wert3Eigenschaft);
        }
        public static void SetWert3(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(wert3Eigenschaft, wert);
        }

        #endregion


        #region Stil, Stil2,

        /// <summary>
        /// Stores a Style object with a null default. The property only holds the Style; nothing in
        /// this class applies it to the element that carries it.
        /// </summary>
        private static readonly DependencyProperty stilEigenschaft
            = DependencyProperty.RegisterAttached(STIL1, typeof(Style), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static Style GetStil(DependencyObject steuerelement)
        {
            return (Style)steuerelement.GetValue(stilEigenschaft);
        }
        public static void SetStil(DependencyObject steuerelement, Style wert)
        {
            steuerelement.SetValue(stilEigenschaft, wert);
        }

        /// <summary>
        /// Second Style slot, independent of Stil and also null by default.
        /// </summary>
        private static readonly DependencyProperty stil2Eigenschaft
            = DependencyProperty.RegisterAttached(STIL2, typeof(Style), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static Style GetStil2(DependencyObject steuerelement)
        {
            return (Style)steuerelement.GetValue(stil2Eigenschaft);
        }
        public static void SetStil2(DependencyObject steuerelement, Style wert)
        {
            steuerelement.SetValue(stil2Eigenschaft, wert);
        }

        /// <summary>
        /// The default Style comes from SprachDateien.ladeRessource with the key
        /// StlLabelBasisEingabemasken. It is fetched once, when the static fields initialize, and
        /// that single instance is then the default for every element. If the call throws, the
        /// whole class fails to initialize and every accessor throws a TypeInitializationException.
        /// </summary>
        private static readonly DependencyProperty stilLabelEigenschaft
            = DependencyProperty.RegisterAttached(STILLABEL, typeof(Style), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(SprachDateien.ladeRessource<Style>("StlLabelBasisEingabemasken")));
        /// <summary>
        /// Returns the element's own Style when one was set, otherwise the shared resource-loaded
        /// default above.
        /// </summary>
        public static Style GetStilLabel(DependencyObject steuerelement)
        {
            return (Style)steuerelement.GetValue(stilLabelEigenschaft);
        }
        public static void SetStilLabel(DependencyObject steuerelement, Style wert)
        {
            steuerelement.SetValue(stilLabelEigenschaft, wert);
        }

        /// <summary>
        /// Same pattern as StilLabel but with the key StlBasisLabel. The resource is loaded once at
        /// type initialization and shared as the default by all elements.
        /// </summary>
        private static readonly DependencyProperty stilLabelEinheitEigenschaft
            = DependencyProperty.RegisterAttached(STILLABELEINHEIT, typeof(Style), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(SprachDateien.ladeRessource<Style>("StlBasisLabel")));
        public static Style GetStilLabelEinheit(DependencyObject steuerelement)
        {
            return (Style)steuerelement.GetValue(stilLabelEinheitEigenschaft);
        }
        public static void SetStilLabelEinheit(DependencyObject steuerelement, Style wert)
        {
            steuerelement.SetValue(stilLabelEinheitEigenschaft, wert);
        }

        /// <summary>
        /// Two independent Style slots with null defaults. An unset slot reads as null, not as any
        /// resource style.
        /// </summary>
        private static readonly DependencyProperty StilContentControl1Eigenschaft
            = DependencyProperty.RegisterAttached(STILCONTENTCONTROL1, typeof(Style), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static Style GetStilContentControl1(DependencyObject steuerelement)
        {
            return (Style)steuerelement.GetValue(StilContentControl1Eigenschaft);
        }
        public static void SetStilContentControl1(DependencyObject steuerelement, Style wert)
        {
            steuerelement.SetValue(StilContentControl1Eigenschaft, wert);
        }

        /// <summary>
        /// Second content-control style slot, stored and read exactly like the first.
        /// </summary>
        private static readonly DependencyProperty StilContentControl2Eigenschaft
            = DependencyProperty.RegisterAttached(STILCONTENTCONTROL2, typeof(Style), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static Style GetStilContentControl2(DependencyObject steuerelement)
        {
            return (Style)steuerelement.GetValue(StilContentControl2Eigenschaft);
        }
        public static void SetStilContentControl2(DependencyObject steuerelement, Style wert)
        {
            steuerelement.SetValue(StilContentControl2Eigenschaft, wert);
        }

        #endregion


        #region Breite Spalten

        /// <summary>
        /// Column widths are kept as strings with a null default. Nothing here validates them, so
        /// any text, for example "Auto", "*" or "120", is stored exactly as given.
        /// </summary>
        private static readonly DependencyProperty breiteSpalte1Eigenschaft
            = DependencyProperty.RegisterAttached(BREITESPALTE1, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        /// <summary>
        /// Returns null for every column that was not set, so readers need a fallback width of
        /// their own.
        /// </summary>
        public static string GetBreiteSpalte1(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(breiteSpalte1Eigenschaft);
        }
        public static void SetBreiteSpalte1(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(breiteSpalte1Eigenschaft, wert);
        }

        /// <summary>
        /// Column 2 width, independent string slot with a null default.
        /// </summary>
        private static readonly DependencyProperty breiteSpalte2Eigenschaft
            = DependencyProperty.RegisterAttached(BREITESPALTE2, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static string GetBreiteSpalte2(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(breiteSpalte2Eigenschaft);
        }
        public static void SetBreiteSpalte2(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(breiteSpalte2Eigenschaft, wert);
        }

        /// <summary>
        /// Column 3 width, same string storage and null default.
        /// </summary>
        private static readonly DependencyProperty breiteSpalte3Eigenschaft
            = DependencyProperty.RegisterAttached(BREITESPALTE3, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static string GetBreiteSpalte3(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(breiteSpalte3Eigenschaft);
        }
        public static void SetBreiteSpalte3(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(breiteSpalte3Eigenschaft, wert);
        }

        /// <summary>
        /// Column 4 width, same string storage and null default.
        /// </summary>
        private static readonly DependencyProperty breiteSpalte4Eigenschaft
            = DependencyProperty.RegisterAttached(BREITESPALTE4, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static string GetBreiteSpalte4(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(breiteSpalte4Eigenschaft);
        }
        public static void SetBreiteSpalte4(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(breiteSpalte4Eigenschaft, wert);
        }

        /// <summary>
        /// Column 5 width, same string storage and null default.
        /// </summary>
        private static readonly DependencyProperty breiteSpalte5Eigenschaft
            = DependencyProperty.RegisterAttached(BREITESPALTE5, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static string GetBreiteSpalte5(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(breiteSpalte5Eigenschaft);
        }
        public static void SetBreiteSpalte5(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(breiteSpalte5Eigenschaft, wert);
        }

        /// <summary>
        /// Column 6 width, the last of the six independent string slots.
        /// </summary>
        private static readonly DependencyProperty breiteSpalte6Eigenschaft
            = DependencyProperty.RegisterAttached(BREITESPALTE6, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static string GetBreiteSpalte6(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(breiteSpalte6Eigenschaft);
        }
        public static void SetBreiteSpalte6(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(breiteSpalte6Eigenschaft, wert);
        }

        #endregion



        #region Kommando

        #region Kommando

        /// <summary>
        /// Typed as RelayCommand, so a value set from XAML or a binding that is not a RelayCommand
        /// is rejected by SetValue with an exception instead of being stored.
        /// </summary>
        private static readonly DependencyProperty kommandoEigenschaft
            = DependencyProperty.RegisterAttached(KOMMANDO, typeof(RelayCommand), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        /// <summary>
        /// Returns null when no command was attached, so a caller must check for null before
        /// executing it.
        /// </summary>
        public static RelayCommand GetKommando(DependencyObject steuerelement)
        {
            return (RelayCommand)steuerelement.GetValue(kommandoEigenschaft);
        }
        public static void SetKommando(DependencyObject steuerelement, RelayCommand wert)
        {
            steuerelement.SetValue(kommandoEigenschaft, wert);
        }

        /// <summary>
        /// Second command slot with the same RelayCommand type and null default.
        /// </summary>
        private static readonly DependencyProperty kommando2Eigenschaft
            = DependencyProperty.RegisterAttached(KOMMANDO2, typeof(RelayCommand), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static RelayCommand GetKommando2(DependencyObject steuerelement)
        {
            return (RelayCommand)steuerelement.GetValue(kommando2Eigenschaft);
        }
        public static void SetKommando2(DependencyObject steuerelement, RelayCommand wert)
        {
            steuerelement.SetValue(kommando2Eigenschaft, wert);
        }

        /// <summary>
        /// Third command slot, independent of the other two.
        /// </summary>
        private static readonly DependencyProperty kommando3Eigenschaft
            = DependencyProperty.RegisterAttached(KOMMANDO3, typeof(RelayCommand), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static RelayCommand GetKommando3(DependencyObject steuerelement)
        {
            return (RelayCommand)steuerelement.GetValue(kommando3Eigenschaft);
        }
        public static void SetKommando3(DependencyObject steuerelement, RelayCommand wert)
        {
            steuerelement.SetValue(kommando3Eigenschaft, wert);
        }

        #endregion


        #region KommandoKonvertierer

        /// <summary>
        /// Holds only a string, null by default. This class never interprets the text; it just
        /// stores and returns it.
        /// </summary>
        private static readonly DependencyProperty
            kommandoKonvertiererEigenschaft
            = DependencyProperty.RegisterAttached(KOMMANDOKONVERTIERER, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static string GetKommandoKonvertierer(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(kommandoKonvertiererEigenschaft);
        }
        public static void SetKommandoKonvertierer(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(kommandoKonvertiererEigenschaft, wert);
        }

        #endregion


        #region KommandoParameter

        /// <summary>
        /// Typed as object, so any parameter can be stored; value types are boxed. An unset
        /// parameter reads as null.
        /// </summary>
        private static readonly DependencyProperty kommandoParameterEigenschaft
            = DependencyProperty.RegisterAttached(KOMMANDOPARAMETER, typeof(object), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        /// <summary>
        /// The object cast has no effect on the result; it returns whatever was stored, or null.
        /// </summary>
        public static object GetKommandoParameter(DependencyObject steuerelement)
        {
            return (object)steuerelement.GetValue(kommandoParameterEigenschaft);
        }
        public static void SetKommandoParameter(DependencyObject steuerelement, object wert)
        {
            steuerelement.SetValue(kommandoParameterEigenschaft, wert);
        }

        /// <summary>
        /// Parameter slots two to five are separate object-typed properties with null defaults.
        /// Setting one leaves the others unchanged.
        /// </summary>
        private static readonly DependencyProperty kommandoParameter2Eigenschaft
            = DependencyProperty.RegisterAttached(KOMMANDOPARAMETER2, typeof(object), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static object GetKommandoParameter2(DependencyObject steuerelement)
        {
            return (object)steuerelement.GetValue(kommandoParameter2Eigenschaft);
        }
        public static void SetKommandoParameter2(DependencyObject steuerelement, object wert)
        {
            steuerelement.SetValue(kommandoParameter2Eigenschaft, wert);
        }

        /// <summary>
        /// Third parameter slot.
        /// </summary>
        private static readonly DependencyProperty kommandoParameter3Eigenschaft
            = DependencyProperty.RegisterAttached(KOMMANDOPARAMETER3, typeof(object), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static object GetKommandoParameter3(DependencyObject steuerelement)
        {
            return (object)steuerelement.GetValue(kommandoParameter3Eigenschaft);
        }
        public static void SetKommandoParameter3(DependencyObject steuerelement, object wert)
        {
            steuerelement.SetValue(kommandoParameter3Eigenschaft, wert);
        }

        /// <summary>
        /// Fourth parameter slot.
        /// </summary>
        private static readonly DependencyProperty kommandoParameter4Eigenschaft
            = DependencyProperty.RegisterAttached(KOMMANDOPARAMETER4, typeof(object), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static object GetKommandoParameter4(DependencyObject steuerelement)
        {
            return (object)steuerelement.GetValue(kommandoParameter4Eigenschaft);
        }
        public static void SetKommandoParameter4(DependencyObject steuerelement, object wert)
        {
            steuerelement.SetValue(kommandoParameter4Eigenschaft, wert);
        }

        /// <summary>
        /// Fifth parameter slot, the last of the object-typed parameters.
        /// </summary>
        private static readonly DependencyProperty kommandoParameter5Eigenschaft
            = DependencyProperty.RegisterAttached(KOMMANDOPARAMETER5, typeof(object), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static object GetKommandoParameter5(DependencyObject steuerelement)
        {
            return (object)steuerelement.GetValue(kommandoParameter5Eigenschaft);
        }
        public static void SetKommandoParameter5(DependencyObject steuerelement, object wert)
        {
            steuerelement.SetValue(kommandoParameter5Eigenschaft, wert);
        }

        #endregion

        #endregion


        #region ToolTip

        #region ToolTip

        /// <summary>
        /// Plain tooltip text with a null default. Storing it does not set the element's own
        /// ToolTip property.
        /// </summary>
        private static readonly DependencyProperty tooltipEigenschaft
            = DependencyProperty.RegisterAttached(TOOLTIP, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static string GetTooltip(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(tooltipEigenschaft);
        }
        public static void SetTooltip(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(tooltipEigenschaft, wert);
        }

        #endregion


        #region TooltipControlTemplate

        /// <summary>
        /// Registered without metadata, so the default is null, the default for the reference type
        /// ControlTemplate.
        /// </summary>
        private static readonly DependencyProperty tooltipControlTemplateEigenschaft
            = DependencyProperty.RegisterAttached(TOOLTIPCONTROLTEMPLATE, typeof(ControlTemplate),
                typeof(KombinierteSteuerelemente));
        public static ControlTemplate GetTooltipControlTemplate(DependencyObject steuerelement)
        {
            return (ControlTemplate)steuerelement.GetValue(tooltipControlTemplateEigenschaft);
        }
        public static void SetTooltipControlTemplate(DependencyObject steuerelement, ControlTemplate wert)
        {
            steuerelement.SetValue(tooltipControlTemplateEigenschaft, wert);
        }

        #endregion


        #region TooltipTextSchlüssel

        /// <summary>
        /// Registered without metadata, so an unset element reads back the default value of
        /// ToolTipTexte.
        /// </summary>
        private static readonly DependencyProperty tooltipTextSchluesselEigenschaft
            = DependencyProperty.RegisterAttached(TOOLTIPTEXTSCHLUESSEL, typeof(ToolTipTexte),
                typeof(KombinierteSteuerelemente));
        public static ToolTipTexte GetTooltipTextSchluessel(DependencyObject steuerelement)
        {
            return (ToolTipTexte)steuerelement.GetValue(tooltipTextSchluesselEigenschaft);
        }
        public static void SetTooltipTextSchluessel(DependencyObject steuerelement, ToolTipTexte wert)
        {
            steuerelement.SetValue(tooltipTextSchluesselEigenschaft, wert);
        }

        #endregion


        #region ToolTip2

        /// <summary>
        /// Second tooltip text, independent of Tooltip and also null by default.
        /// </summary>
        private static readonly DependencyProperty tooltip2Eigenschaft
            = DependencyProperty.RegisterAttached(TOOLTIP2, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static string GetTooltip2(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(tooltip2Eigenschaft);
        }
        public static void SetTooltip2(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(tooltip2Eigenschaft, wert);
        }

        #endregion

        #endregion


        #region GeometriePfad

        /// <summary>
        /// Holds a WPF Geometry with a null default. The property only stores the object; nothing
        /// here renders it.
        /// </summary>
        private static readonly DependencyProperty geometriePfadEigenschaft
            = DependencyProperty.RegisterAttached(GEOMETRIEPFAD,
                typeof(System.Windows.Media.Geometry), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(null));
        public static System.Windows.Media.Geometry GetGeometriePfad(DependencyObject steuerelement)
        {
            return (System.Windows.Media.Geometry)steuerelement.GetValue(geometriePfadEigenschaft);
        }
        public static void SetGeometriePfad(DependencyObject steuerelement,
            System.Windows.Media.Geometry wert)
        {
            steuerelement.SetValue(geometriePfadEigenschaft, wert);
        }

        #endregion
        

        #region Sichtbarkeiten

        #region SichtbarkeitSteuerelement

        /// <summary>
        /// Defaults to Visible, so elements on which this is never set read Visible. Storing
        /// Collapsed or Hidden here does not change the element's own Visibility.
        /// </summary>
        private static readonly DependencyProperty sichtbarkeitSteuerelementEigenschaft
            = DependencyProperty.RegisterAttached(SICHTBARKEITSTEUERELEMENT, typeof(Visibility), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(Visibility.Visible));
        /// <summary>
        /// The cast to the Visibility value type never meets null: an unset property yields the
        /// Visible default, and SetValue accepts only Visibility values.
        /// </summary>
        public static Visibility GetSichtbarkeitSteuerelement(DependencyObject steuerelement)
        {
            return (Visibility)steuerelement.GetValue(sichtbarkeitSteuerelementEigenschaft);
        }
        public static void SetSichtbarkeitSteuerelement(DependencyObject steuerelement, Visibility sichtbarkeit)
        {
            steuerelement.SetValue(sichtbarkeitSteuerelementEigenschaft, sichtbarkeit);
        }

        #endregion


        #region SichtbarkeitSchaltflaeche

        /// <summary>
        /// Same Visible default as SichtbarkeitSteuerelement, kept as a separate value per element.
        /// </summary>
        private static readonly DependencyProperty sichtbarkeitSchaltflaecheEigenschaft
            = DependencyProperty.RegisterAttached(SICHTBARKEITSCHALTFLAECHE, typeof(Visibility),
                typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(Visibility.Visible));
        public static Visibility GetSichtbarkeitSchaltflaeche(DependencyObject steuerelement)
        {
            return (Visibility)steuerelement.GetValue(sichtbarkeitSchaltflaecheEigenschaft);
        }
        public static void SetSichtbarkeitSchaltflaeche(DependencyObject steuerelement, Visibility sichtbarkeit)
        {
            steuerelement.SetValue(sichtbarkeitSchaltflaecheEigenschaft, sichtbarkeit);
        }

        #endregion


        #region SichtbarkeitZweiteSchaltflaeche

        /// <summary>
        /// Third independent visibility slot, also Visible unless set otherwise.
        /// </summary>
        private static readonly DependencyProperty sichtbarkeitZweiteSchaltflaecheEigenschaft
            = DependencyProperty.RegisterAttached(SICHTBARKEITZWEITESCHALTFLAECHE, typeof(Visibility),
                typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(Visibility.Visible));
        public static Visibility GetSichtbarkeitZweiteSchaltflaeche(DependencyObject steuerelement)
        {
            return (Visibility)steuerelement.GetValue(sichtbarkeitZweiteSchaltflaecheEigenschaft);
        }
        public static void SetSichtbarkeitZweiteSchaltflaeche(DependencyObject steuerelement, Visibility sichtbarkeit)
        {
            steuerelement.SetValue(sichtbarkeitZweiteSchaltflaecheEigenschaft, sichtbarkeit);
        }

        #endregion

        #endregion

        #region StatusBarText

        /// <summary>
        /// Uses FrameworkPropertyMetadata with only a default and no option flags. It therefore
        /// behaves like the UIPropertyMetadata of StatusBarText2: default "", and no inheritance
        /// down the element tree.
        /// </summary>
        private static readonly DependencyProperty StatusBarText1Eigenschaft
            = DependencyProperty.RegisterAttached(STATUSBARTEXT1, typeof(string), typeof(KombinierteSteuerelemente),
                new FrameworkPropertyMetadata(""));
        public static string GetStatusBarText(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(StatusBarText1Eigenschaft);
        }
        public static void SetStatusBarText(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(StatusBarText1Eigenschaft, wert);
        }

        /// <summary>
        /// Second status bar text, independent of the first and also "" by default.
        /// </summary>
        private static readonly DependencyProperty StatusBarText2Eigenschaft
            = DependencyProperty.RegisterAttached(STATUSBARTEXT2, typeof(string), typeof(KombinierteSteuerelemente),
                new UIPropertyMetadata(""));
        public static string GetStatusBarText2(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(StatusBarText2Eigenschaft);
        }
        public static void SetStatusBarText2(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(StatusBarText2Eigenschaft, wert);
        }

        #endregion


        #region DatenVorlage

        /// <summary>
        /// Holds a DataTemplate with a null default. The template is stored as given and is not
        /// applied by this class.
        /// </summary>
        private static readonly DependencyProperty DatenVorlageEigenschaft
            = DependencyProperty.RegisterAttached(DATENVORLAGE,
                typeof(DataTemplate), typeof(KombinierteSteuerelemente),
                new FrameworkPropertyMetadata(null));
        public static DataTemplate GetDatenVorlage(DependencyObject steuerelement)
        {
            return (DataTemplate)steuerelement.GetValue(DatenVorlageEigenschaft);
        }
        public static void SetDatenVorlage(DependencyObject steuerelement, DataTemplate wert)
        {
            steuerelement.SetValue(DatenVorlageEigenschaft, wert);
        }

        #endregion


        #region VorlageElement

        /// <summary>
        /// Registered without metadata like TooltipControlTemplate, so an unset VorlageElement
        /// reads as null.
        /// </summary>
        private static readonly DependencyProperty vorlageElementEigenschaft
            = DependencyProperty.RegisterAttached(VORLAGEELEMENT, typeof(ControlTemplate),
                typeof(KombinierteSteuerelemente));
        public static ControlTemplate GetVorlageElement(DependencyObject steuerelement)
        {
            return (ControlTemplate)steuerelement.GetValue(vorlageElementEigenschaft);
        }
        public static void SetVorlageElement(DependencyObject steuerelement, ControlTemplate wert)
        {
            steuerelement.SetValue(vorlageElementEigenschaft, wert);
        }

        #endregion

        #endregion

    }
}
