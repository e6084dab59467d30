/*
 * Declares a WPF UserControl with eighteen bindable properties: a value, a unit text, a typed
 * EinheitParameter and three column widths, each for Konzentrationsmessung, Sammelmessung and
 * AlbuminKreatininRatio. There is no logic here. Each property is a static registration plus a CLR
 * wrapper, so XAML sets, binds and reads it through the WPF property system.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.BasisKlassen
{
    public class UrinalbuminEingabefelder : UserControl
    {
        #region DependencyProperties (Properties, die innerhalb XAML-Code genutzt werden)

        /// <summary>
        /// Registered without metadata, so the default is null and no change callback runs.
        /// Bindings that target it default to OneWay, so a consumer must set Mode=TwoWay to get
        /// edits back.
        /// </summary>
        public static DependencyProperty WertKonzentrationsmessungProperty =
            DependencyProperty.Register("WertKonzentrationsmessung", typeof(string), typeof(UrinalbuminEingabefelder));
        /// <summary>
        /// XAML attributes and bindings call SetValue directly and skip this wrapper, so code added
        /// to the setter would not run for bound updates.
        /// </summary>
        public string WertKonzentrationsmessung
        {
            set { SetValue(WertKonzentrationsmessungProperty, value); }
            get { return (string)GetValue(WertKonzentrationsmessungProperty); }
        }

        /// <summary>
        /// The string passed to Register must stay identical to the wrapper name, because XAML
        /// resolves the dependency property through that name.
        /// </summary>
        public static DependencyProperty WertSammelmessungProperty =
            DependencyProperty.Register("WertSammelmessung", typeof(string), typeof(UrinalbuminEingabefelder));
        public string WertSammelmessung
        {
            set { SetValue(WertSammelmessungProperty, value); }
            get { return (string)GetValue(WertSammelmessungProperty); }
        }

        /// <summary>
        /// The ratio is held as text and nothing here parses or range-checks it, so an input like
        /// "abc" is stored unchanged.
        /// </summary>
        public static DependencyProperty WertAlbuminKreatininRatioProperty =
            DependencyProperty.Register("WertAlbuminKreatininRatio", typeof(string), typeof(UrinalbuminEingabefelder));
        public string WertAlbuminKreatininRatio
        {
            set { SetValue(WertAlbuminKreatininRatioProperty, value); }
            get { return (string)GetValue(WertAlbuminKreatininRatioProperty); }
        }

        /// <summary>
        /// The unit label is plain text, separate from the typed EinheitParameter properties below;
        /// this class does not keep the two in sync.
        /// </summary>
        public static DependencyProperty EinheitKonzentrationsmessungProperty =
            DependencyProperty.Register("EinheitKonzentrationsmessung", typeof(string), typeof(UrinalbuminEingabefelder));
        public string EinheitKonzentrationsmessung
        {
            set { SetValue(EinheitKonzentrationsmessungProperty, value); }
            get { return (string)GetValue(EinheitKonzentrationsmessungProperty); }
        }

        /// <summary>
        /// Same pattern as EinheitKonzentrationsmessung; reading it before any set returns null.
        /// </summary>
        public static DependencyProperty EinheitSammelmessungProperty =
            DependencyProperty.Register("EinheitSammelmessung", typeof(string), typeof(UrinalbuminEingabefelder));
        public string EinheitSammelmessung
        {
            set { SetValue(EinheitSammelmessungProperty, value); }
            get { return (string)GetValue(EinheitSammelmessungProperty); }
        }

        /// <summary>
        /// Independent of EinheitParameterAlbuminKreatininRatio; setting one does not change the
        /// other.
        /// </summary>
        public static DependencyProperty EinheitAlbuminKreatininRatioProperty =
            DependencyProperty.Register("EinheitAlbuminKreatininRatio", typeof(string), typeof(UrinalbuminEingabefelder));
        public string EinheitAlbuminKreatininRatio
        {
            set { SetValue(EinheitAlbuminKreatininRatioProperty, value); }
            get { return (string)GetValue(EinheitAlbuminKreatininRatioProperty); }
        }

        /// <summary>
        /// Typed as EinheitParameter, so SetValue rejects a value of another type with an
        /// ArgumentException. With no metadata, the default is that type's default value.
        /// </summary>
        public static DependencyProperty EinheitParameterKonzentrationsmessungProperty =
            DependencyProperty.Register("EinheitParameterKonzentrationsmessung", typeof(EinheitParameter), typeof(UrinalbuminEingabefelder));
        public EinheitParameter EinheitParameterKonzentrationsmessung
        {
            set { SetValue(EinheitParameterKonzentrationsmessungProperty, value); }
            // The cast holds for every stored value, because the property system only accepts
            // EinheitParameter values or keeps the default.
            get { return (EinheitParameter)GetValue(EinheitParameterKonzentrationsmessungProperty); }
        }

        /// <summary>
        /// Same registration as the Konzentrationsmessung unit parameter, with its own separate
        /// storage.
        /// </summary>
        public static DependencyProperty EinheitParameterSammelmessungProperty =
            DependencyProperty.Register("EinheitParameterSammelmessung", typeof(EinheitParameter), typeof(UrinalbuminEingabefelder));
        public EinheitParameter EinheitParameterSammelmessung
        {
            set { SetValue(EinheitParameterSammelmessungProperty, value); }
            get { return (EinheitParameter)GetValue(EinheitParameterSammelmessungProperty); }
        }

        public static DependencyProperty EinheitParameterAlbuminKreatininRatioProperty =
            DependencyProperty.Register("EinheitParameterAlbuminKreatininRatio", typeof(EinheitParameter), typeof(UrinalbuminEingabefelder));
        public EinheitParameter EinheitParameterAlbuminKreatininRatio
        {
            set { SetValue(EinheitParameterAlbuminKreatininRatioProperty, value); }
            get { return (EinheitParameter)GetValue(EinheitParameterAlbuminKreatininRatioProperty); }
        }

        /// <summary>
        /// Column widths are plain strings, not GridLength, so values such as "Auto", "2*" or "120"
        /// are stored unparsed; any conversion happens wherever they are bound.
        /// </summary>
        public static DependencyProperty BreiteSpalte1KonzentrationsmessungProperty =
            DependencyProperty.Register("BreiteSpalte1Konzentrationsmessung", typeof(string), typeof(UrinalbuminEingabefelder));
        public string BreiteSpalte1Konzentrationsmessung
        {
            set { SetValue(BreiteSpalte1KonzentrationsmessungProperty, value); }
            get { return (string)GetValue(BreiteSpalte1KonzentrationsmessungProperty); }
        }

        /// <summary>
        /// First width string for Sammelmessung; it defaults to null until set.
        /// </summary>
        public static DependencyProperty BreiteSpalte1SammelmessungProperty =
            DependencyProperty.Register("BreiteSpalte1Sammelmessung", typeof(string), typeof(UrinalbuminEingabefelder));
        public string BreiteSpalte1Sammelmessung
        {
            set { SetValue(BreiteSpalte1SammelmessungProperty, value); }
            get { return (string)GetValue(BreiteSpalte1SammelmessungProperty); }
        }

        /// <summary>
        /// First width string for AlbuminKreatininRatio; it is kept apart from the other two
        /// measurements' widths.
        /// </summary>
        public static DependencyProperty BreiteSpalte1AlbuminKreatininRatioProperty =
            DependencyProperty.Register("BreiteSpalte1AlbuminKreatininRatio", typeof(string), typeof(UrinalbuminEingabefelder));
        public string BreiteSpalte1AlbuminKreatininRatio
        {
            set { SetValue(BreiteSpalte1AlbuminKreatininRatioProperty, value); }
            get { return (string)GetValue(BreiteSpalte1AlbuminKreatininRatioProperty); }
        }

        /// <summary>
        /// Second of three width strings for Konzentrationsmessung; no code here checks that the
        /// three widths fit together.
        /// </summary>
        public static DependencyProperty BreiteSpalte2KonzentrationsmessungProperty =
            DependencyProperty.Register("BreiteSpalte2Konzentrationsmessung", typeof(string), typeof(UrinalbuminEingabefelder));
        public string BreiteSpalte2Konzentrationsmessung
        {
            set { SetValue(BreiteSpalte2KonzentrationsmessungProperty, value); }
            get { return (string)GetValue(BreiteSpalte2KonzentrationsmessungProperty); }
        }

        /// <summary>
        /// Second width string for Sammelmessung, held as unparsed text.
        /// </summary>
        public static DependencyProperty BreiteSpalte2SammelmessungProperty =
            DependencyProperty.Register("BreiteSpalte2Sammelmessung", typeof(string), typeof(UrinalbuminEingabefelder));
        public string BreiteSpalte2Sammelmessung
        {
            set { SetValue(BreiteSpalte2SammelmessungProperty, value); }
            get { return (string)GetValue(BreiteSpalte2SammelmessungProperty); }
        }

        /// <summary>
        /// Second width string for AlbuminKreatininRatio; it defaults to null.
        /// </summary>
        public static DependencyProperty BreiteSpalte2AlbuminKreatininRatioProperty =
            DependencyProperty.Register("BreiteSpalte2AlbuminKreatininRatio", typeof(string), typeof(UrinalbuminEingabefelder));
        public string BreiteSpalte2AlbuminKreatininRatio
        {
            set { SetValue(BreiteSpalte2AlbuminKreatininRatioProperty, value); }
            get { return (string)GetValue(BreiteSpalte2AlbuminKreatininRatioProperty); }
        }

        /// <summary>
        /// Third width string for Konzentrationsmessung; like the others, it has no validation or
        /// change callback.
        /// </summary>
        public static DependencyProperty BreiteSpalte3KonzentrationsmessungProperty =
            DependencyProperty.Register("BreiteSpalte3Konzentrationsmessung", typeof(string), typeof(UrinalbuminEingabefelder));
        public string BreiteSpalte3Konzentrationsmessung
        {
            set { SetValue(BreiteSpalte3KonzentrationsmessungProperty, value); }
            get { return (string)GetValue(BreiteSpalte3KonzentrationsmessungProperty); }
        }

        /// <summary>
        /// Third width string for Sammelmessung.
        /// </summary>
        public static DependencyProperty BreiteSpalte3SammelmessungProperty =
            DependencyProperty.Register("BreiteSpalte3Sammelmessung", typeof(string), typeof(UrinalbuminEingabefelder));
        public string BreiteSpalte3Sammelmessung
        {
            set { SetValue(BreiteSpalte3SammelmessungProperty, value); }
            get { return (string)GetValue(BreiteSpalte3SammelmessungProperty); }
        }

        /// <summary>
        /// Third width string for AlbuminKreatininRatio.
        /// </summary>
        public static DependencyProperty BreiteSpalte3AlbuminKreatininRatioProperty =
            DependencyProperty.Register("BreiteSpalte3AlbuminKreatininRatio", typeof(string), typeof(UrinalbuminEingabefelder));
        public string BreiteSpalte3AlbuminKreatininRatio
        {
            set { SetValue(BreiteSpalte3AlbuminKreatininRatioProperty, value); }
            get { return (string)GetValue(BreiteSpalte3AlbuminKreatininRatioProperty); }
        }
        #endregion
    }
}
