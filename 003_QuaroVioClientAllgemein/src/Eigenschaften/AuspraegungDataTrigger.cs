/*
 * Defines WPF attached properties on a static owner class, so that XAML or code can put an enum,
 * string or bool value on any DependencyObject. Each property is built the same way: a name
 * constant, a private static DependencyProperty created by RegisterAttached when the type is
 * initialized, and a public static Get/Set pair. No change callback or validation is registered,
 * so setting a value only stores it on that element, and anything that reacts must read it back.
 * Most enum properties default to a named empty member and strings default to null; three enum
 * properties have no metadata, and IstAktiv defaults to true.
 */
using System.Runtime.CompilerServices;
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;


namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    /// <summary>
    /// The class is static and holds no instance state. Its type is passed as the owner to every
    /// RegisterAttached call, and its Get/Set methods are what XAML looks for when it sees the
    /// attached-property syntax on an element.
    /// </summary>
    public static class AuspraegungDataTrigger
    {
        /// <summary>
        /// The registered name must equal the suffix of the Get/Set methods: "BisherEmpfohlen"
        /// matches GetBisherEmpfohlen and SetBisherEmpfohlen. If only one side is renamed, XAML can
        /// no longer resolve the attached property.
        /// </summary>
        private const string BISHEREMPFOHLEN = "BisherEmpfohlen";
        private const string FAMILIE = "Familie";
        
        /// <summary>
        /// Static readonly initialization runs once, when the class is first used. Registering a
        /// second property with the same name on this owner would throw there. The KeinWert default
        /// means an element that was never tagged reads back KeinWert instead of the enum's zero
        /// value.
        /// </summary>
        private static readonly DependencyProperty _bisherEmpfohlen =
            DependencyProperty.RegisterAttached(BISHEREMPFOHLEN, typeof(AuflistungenInsulinTherapie.bisherEmpfohlen), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata(AuflistungenInsulinTherapie.bisherEmpfohlen.KeinWert));

        /// <summary>
        /// obj must not be null, because GetValue is called on it directly. The cast only unboxes
        /// the stored object, and it cannot fail because SetValue rejects any value that is not of
        /// the registered enum type.
        /// </summary>
        public static AuflistungenInsulinTherapie.bisherEmpfohlen GetBisherEmpfohlen(DependencyObject obj)
        {
            return (AuflistungenInsulinTherapie.bisherEmpfohlen)obj.GetValue(_bisherEmpfohlen);
        }

        /// <summary>
        /// UIPropertyMetadata has no inheritance flag, so a value set on a container is not seen by
        /// its child elements. Each element must be tagged itself.
        /// </summary>
        public static void SetBisherEmpfohlen(DependencyObject obj, AuflistungenInsulinTherapie.bisherEmpfohlen value)
        {
            obj.SetValue(_bisherEmpfohlen, value);
        }
        

        /// <summary>
        /// The default is null, so GetFamilie returns null for every element where nothing was set.
        /// Callers that compare the string must allow for null.
        /// </summary>
        private static readonly DependencyProperty _familie =
            DependencyProperty.RegisterAttached(FAMILIE, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetFamilie(DependencyObject obj)
        {
            return (string)obj.GetValue(_familie);
        }

        public static void SetFamilie(DependencyObject obj, string value)
        {
            obj.SetValue(_familie, value);
        }
        
        
        /// <summary>
        /// This name constant and the ones after it sit next to their own registration rather than
        /// at the top of the class. The name-to-method match rule still applies to each of them.
        /// </summary>
        private const string RECHTSLINKS = "RechtsLinks";

        /// <summary>
        /// KeinWert is the default again. Calling ClearValue on an element also brings it back to
        /// KeinWert rather than to the last value it held.
        /// </summary>
        private static readonly DependencyProperty _rechtsLinks =
            DependencyProperty.RegisterAttached(RECHTSLINKS, typeof(AuflistungenAllgemein.rechtsLinks), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata(AuflistungenAllgemein.rechtsLinks.KeinWert));

        public static AuflistungenAllgemein.rechtsLinks GetRechtsLinks(DependencyObject obj)
        {
            return (AuflistungenAllgemein.rechtsLinks)obj.GetValue(_rechtsLinks);
        }

        public static void SetRechtsLinks(DependencyObject obj, AuflistungenAllgemein.rechtsLinks value)
        {
            obj.SetValue(_rechtsLinks, value);
        }
        
        
        
        private const string ARTMEDIKAMENT = "ArtMedikament";

        /// <summary>
        /// Same pattern with the medication enum. SetArtMedikament with a value of another enum
        /// type is refused by SetValue with an ArgumentException.
        /// </summary>
        private static readonly DependencyProperty _artMedikament =
            DependencyProperty.RegisterAttached(ARTMEDIKAMENT, typeof(AuflistungenMedikation.artMedikament), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata(AuflistungenMedikation.artMedikament.KeinWert));

        public static AuflistungenMedikation.artMedikament GetArtMedikament(DependencyObject obj)
        {
            return (AuflistungenMedikation.artMedikament)obj.GetValue(_artMedikament);
        }

        public static void SetArtMedikament(DependencyObject obj, AuflistungenMedikation.artMedikament value)
        {
            obj.SetValue(_artMedikament, value);
        }

        

        private const string ARTUNTERSUCHUNG = "ArtUntersuchung";

        /// <summary>
        /// From here on, several string properties share one shape: default null and no callback.
        /// For example, SetArtUntersuchung(e, "x") makes GetArtUntersuchung(e) return "x", while an
        /// untouched element returns null.
        /// </summary>
        private static readonly DependencyProperty _artUntersuchung =
            DependencyProperty.RegisterAttached(ARTUNTERSUCHUNG, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetArtUntersuchung(DependencyObject obj)
        {
            return (string)obj.GetValue(_artUntersuchung);
        }

        public static void SetArtUntersuchung(DependencyObject obj, string value)
        {
            obj.SetValue(_artUntersuchung, value);
        }

        

        private const string BASALRATEINTERVALL = "BasalrateIntervall";

        /// <summary>
        /// The value is stored as a plain string with no parsing or format check, so any text,
        /// including an empty string, is accepted.
        /// </summary>
        private static readonly DependencyProperty _basalrateIntervall =
            DependencyProperty.RegisterAttached(BASALRATEINTERVALL, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetBasalrateIntervall(DependencyObject obj)
        {
            return (string)obj.GetValue(_basalrateIntervall);
        }

        public static void SetBasalrateIntervall(DependencyObject obj, string value)
        {
            obj.SetValue(_basalrateIntervall, value);
        }

        
        
        private const string BLUTDRUCK = "Blutdruck";

        /// <summary>
        /// Stored independently of the long-term measurement property below. Setting one never
        /// changes the other.
        /// </summary>
        private static readonly DependencyProperty _blutdruck =
            DependencyProperty.RegisterAttached(BLUTDRUCK, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetBlutdruck(DependencyObject obj)
        {
            return (string)obj.GetValue(_blutdruck);
        }

        public static void SetBlutdruck(DependencyObject obj, string value)
        {
            obj.SetValue(_blutdruck, value);
        }

        
        
        private const string BLUTDRUCKLANGZEITMESSUNG = "BlutdruckLangzeitmessung";

        private static readonly DependencyProperty _blutdruckLangzeitmessung =
            DependencyProperty.RegisterAttached(BLUTDRUCKLANGZEITMESSUNG, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetBlutdruckLangzeitmessung(DependencyObject obj)
        {
            return (string)obj.GetValue(_blutdruckLangzeitmessung);
        }

        public static void SetBlutdruckLangzeitmessung(DependencyObject obj, string value)
        {
            obj.SetValue(_blutdruckLangzeitmessung, value);
        }

        

        private const string DIAGNOSE = "Diagnose";

        /// <summary>
        /// Default null, like the other string properties. Only the element the value was set on
        /// returns it.
        /// </summary>
        private static readonly DependencyProperty _diagnose =
            DependencyProperty.RegisterAttached(DIAGNOSE, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetDiagnose(DependencyObject obj)
        {
            return (string)obj.GetValue(_diagnose);
        }

        public static void SetDiagnose(DependencyObject obj, string value)
        {
            obj.SetValue(_diagnose, value);
        }

        
        
        private const string EINHEITENDEFINITION = "Einheitendefinition";

        private static readonly DependencyProperty _einheitendefinition =
            DependencyProperty.RegisterAttached(EINHEITENDEFINITION, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetEinheitendefinition(DependencyObject obj)
        {
            return (string)obj.GetValue(_einheitendefinition);
        }

        public static void SetEinheitendefinition(DependencyObject obj, string value)
        {
            obj.SetValue(_einheitendefinition, value);
        }

        
        
        private const string FUSSDOKUDOPPLER = "FussdokuDoppler";
        
        /// <summary>
        /// The name constant "FussdokuDoppler" and the methods GetFussdokuDoppler and
        /// SetFussdokuDoppler must stay identical in spelling and case for XAML to bind to them.
        /// </summary>
        private static readonly DependencyProperty _fussdokuDoppler =
            DependencyProperty.RegisterAttached(FUSSDOKUDOPPLER, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetFussdokuDoppler(DependencyObject obj)
        {
            return (string)obj.GetValue(_fussdokuDoppler);
        }

        public static void SetFussdokuDoppler(DependencyObject obj, string value)
        {
            obj.SetValue(_fussdokuDoppler, value);
        }
        
        
        
        private const string INSULINART = "InsulinArt";

        /// <summary>
        /// No metadata is given, so WPF uses the default of the enum type, the member with numeric
        /// value 0, unlike the KeinWert defaults above. An untagged element reads back that zero
        /// member.
        /// </summary>
        private static readonly DependencyProperty _insulinArt =
            DependencyProperty.RegisterAttached(INSULINART, typeof(AuflistungenInsulinTherapie.insulinArt), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger));

        /// <summary>
        /// The cast unboxes either a value that was set or the zero-valued default, so it cannot
        /// fail for an element that was never tagged.
        /// </summary>
        public static AuflistungenInsulinTherapie.insulinArt GetInsulinArt(DependencyObject obj)
        {
            return (AuflistungenInsulinTherapie.insulinArt)obj.GetValue(_insulinArt);
        }

        public static void SetInsulinArt(DependencyObject obj, AuflistungenInsulinTherapie.insulinArt value)
        {
            obj.SetValue(_insulinArt, value);
        }
        
        
        private const string INSULINDOSIS = "Insulindosis";

        /// <summary>
        /// This string property, and the others through Tannerstadien, repeat the null-default
        /// shape. Two elements tagged with the same text are unrelated; nothing here compares or
        /// groups them.
        /// </summary>
        private static readonly DependencyProperty _insulindosis =
            DependencyProperty.RegisterAttached(INSULINDOSIS, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetInsulindosis(DependencyObject obj)
        {
            return (string)obj.GetValue(_insulindosis);
        }

        public static void SetInsulindosis(DependencyObject obj, string value)
        {
            obj.SetValue(_insulindosis, value);
        }
        

        private const string INSULINPRAEPARAT = "Insulinpraeparat";

        private static readonly DependencyProperty _insulinpraeparat =
            DependencyProperty.RegisterAttached(INSULINPRAEPARAT, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetInsulinpraeparat(DependencyObject obj)
        {
            return (string)obj.GetValue(_insulinpraeparat);
        }

        public static void SetInsulinpraeparat(DependencyObject obj, string value)
        {
            obj.SetValue(_insulinpraeparat, value);
        }

        
        
        private const string MASSE = "Masse";

        private static readonly DependencyProperty _masse =
            DependencyProperty.RegisterAttached(MASSE, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetMasse(DependencyObject obj)
        {
            return (string)obj.GetValue(_masse);
        }

        public static void SetMasse(DependencyObject obj, string value)
        {
            obj.SetValue(_masse, value);
        }

        
        
        private const string LEBERGROESSE = "Lebergroesse";

        private static readonly DependencyProperty _lebergroesse =
            DependencyProperty.RegisterAttached(LEBERGROESSE, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetLebergroesse(DependencyObject obj)
        {
            return (string)obj.GetValue(_lebergroesse);
        }

        public static void SetLebergroesse(DependencyObject obj, string value)
        {
            obj.SetValue(_lebergroesse, value);
        }
        
        
        
        private const string LEBERVENENFLUSSMUSTER = "Lebervenenflussmuster";

        private static readonly DependencyProperty _lebervenenflussmuster =
            DependencyProperty.RegisterAttached(LEBERVENENFLUSSMUSTER, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetLebervenenflussmuster(DependencyObject obj)
        {
            return (string)obj.GetValue(_lebervenenflussmuster);
        }

        public static void SetLebervenenflussmuster(DependencyObject obj, string value)
        {
            obj.SetValue(_lebervenenflussmuster, value);
        }
        
        
        
        private const string GLUKOSETEST = "GlukoseTest";

        /// <summary>
        /// Also registered without metadata, so the default is the zero value of artLaborparameter,
        /// not a named empty member.
        /// </summary>
        private static readonly DependencyProperty _glukoseTest =
            DependencyProperty.RegisterAttached(GLUKOSETEST, typeof(AuflistungenFunktionsteste.artLaborparameter), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger));

        public static AuflistungenFunktionsteste.artLaborparameter GetGlukoseTest(DependencyObject obj)
        {
            return (AuflistungenFunktionsteste.artLaborparameter)obj.GetValue(_glukoseTest);
        }

        public static void SetGlukoseTest(DependencyObject obj, AuflistungenFunktionsteste.artLaborparameter value)
        {
            obj.SetValue(_glukoseTest, value);
        }
        
        
        private const string TAGESZEITEN = "Tageszeiten";

        /// <summary>
        /// Also registered without metadata, so untagged elements report the zero value of
        /// tageszeiten2.
        /// </summary>
        private static readonly DependencyProperty _tageszeiten =
            DependencyProperty.RegisterAttached(TAGESZEITEN, typeof(AuflistungenInsulinTherapie.tageszeiten2), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger));

        public static AuflistungenInsulinTherapie.tageszeiten2 GetTageszeiten(DependencyObject obj)
        {
            return (AuflistungenInsulinTherapie.tageszeiten2)obj.GetValue(_tageszeiten);
        }

        public static void SetTageszeiten(DependencyObject obj, AuflistungenInsulinTherapie.tageszeiten2 value)
        {
            obj.SetValue(_tageszeiten, value);
        }
        
        
        private const string TANNERSTADIEN = "Tannerstadien";

        private static readonly DependencyProperty _tannerstadien =
            DependencyProperty.RegisterAttached(TANNERSTADIEN, typeof(string), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata((object)null));

        public static string GetTannerstadien(DependencyObject obj)
        {
            return (string)obj.GetValue(_tannerstadien);
        }

        public static void SetTannerstadien(DependencyObject obj, string value)
        {
            obj.SetValue(_tannerstadien, value);
        }
        
        
        
        private const string THERAPIESCHEMATA = "TherapieSchemata";

        /// <summary>
        /// This default is the member leer rather than KeinWert. Code that checks for "nothing set"
        /// must test this property against leer.
        /// </summary>
        private static readonly DependencyProperty _therapieSchemata =
            DependencyProperty.RegisterAttached(THERAPIESCHEMATA, typeof(AuflistungenInsulinTherapie.artInsulinTherapie), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata(AuflistungenInsulinTherapie.artInsulinTherapie.leer));

        public static AuflistungenInsulinTherapie.artInsulinTherapie GetTherapieSchemata(DependencyObject obj)
        {
            return (AuflistungenInsulinTherapie.artInsulinTherapie)obj.GetValue(_therapieSchemata);
        }

        public static void SetTherapieSchemata(DependencyObject obj, AuflistungenInsulinTherapie.artInsulinTherapie value)
        {
            obj.SetValue(_therapieSchemata, value);
        }
        
        
        
        /// <summary>
        /// Here the constant name differs from the registered name. What counts is the string value
        /// "TextbausteineKategorie", which matches GetTextbausteineKategorie and
        /// SetTextbausteineKategorie; the constant's own name does not matter.
        /// </summary>
        private const string TBSKATEGORIE = "TextbausteineKategorie";

        /// <summary>
        /// The default member here is Keine, a third convention beside KeinWert and leer.
        /// </summary>
        private static readonly DependencyProperty _textbausteineKategorie =
            DependencyProperty.RegisterAttached(TBSKATEGORIE, typeof(AuflistungenEingabemasken.TextbausteineKategorie), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger), new UIPropertyMetadata(AuflistungenEingabemasken.TextbausteineKategorie.Keine));

        public static AuflistungenEingabemasken.TextbausteineKategorie GetTextbausteineKategorie(DependencyObject obj)
        {
            return (AuflistungenEingabemasken.TextbausteineKategorie)obj.GetValue(_textbausteineKategorie);
        }

        public static void SetTextbausteineKategorie(DependencyObject obj, AuflistungenEingabemasken.TextbausteineKategorie value)
        {
            obj.SetValue(_textbausteineKategorie, value);
        }
        
        
        /// <summary>
        /// Registered with an inline name instead of a constant. The default is true, so every
        /// element counts as active until SetIstAktiv(e, false) is called. ClearValue on e makes
        /// GetIstAktiv return true again.
        /// </summary>
        private static readonly DependencyProperty _istAktiv =
            DependencyProperty.RegisterAttached("IstAktiv", typeof(bool), typeof(QuaroVio.Client.Allgemein.Eigenschaften.AuspraegungDataTrigger),
                (PropertyMetadata) new UIPropertyMetadata((object) true));
      

        public static bool GetIstAktiv(DependencyObject obj)
        {
            // The unboxing cast always succeeds, because the default is a boxed true and SetValue
            // only accepts bool.
            return (bool) obj.GetValue(_istAktiv);
        }

        public static void SetIstAktiv(DependencyObject obj, bool value)
        {
            // The explicit object cast just boxes the bool. SetValue would accept the bool without
            // it as well.
            obj.SetValue(_istAktiv, (object) value);
        }
        
    }
}
