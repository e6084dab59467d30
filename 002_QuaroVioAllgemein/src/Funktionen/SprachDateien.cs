using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Channels;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System.Reflection;
using System.Globalization;
using System.Windows.Markup;
using System.IO;
using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Static helpers that look up translated texts by key in WPF resource dictionaries and read
    /// dictionary keys, vector templates and EnumMember values from attributes.
    /// </summary>
    public class SprachDateien
    {
        /// <summary>
        /// Schlüssel der Meldung zu widersprüchlichen Neuropathie-Angaben (Neuropathie).
        /// </summary>
        public const string wbMeldungNeuropathieInkonsistenteDaten = "wbMeldungNeuropathieInkonsistenteDaten";

        /// <summary>
        /// Rückgabe von Texten aus der String Tabelle der App Ressourcen
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="schluessel"></param>
        /// <returns></returns>
        public static T ladeRessource<T>(string schluessel)
        {
            // Stays default(T) when no WPF application is running, so callers outside the UI get
            // null for reference types.
            T resource = default(T);
            if (Application.Current != null)
            {
                resource = ladeRessource<T>(schluessel, Application.Current.Resources);
            }
            return resource;
        }

        /// <summary>
        /// Rückgabe von Texten aus der String Tabelle FIXE Sprache
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="schluessel"></param>
        /// <param name="ressource"></param>
        /// <returns></returns>
        public static T ladeRessource<T>(string schluessel, Uri ressource)
        {
            // Builds a new dictionary from the URI on every call, so each lookup loads the source
            // again.
            return ladeRessource<T>(schluessel, ladeRessourceDictionary(ressource));
        }

        /// <summary>
        /// Rückgabe von einem Schlussel aus der ResourceDictionary (String Tabelle)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="schluessel"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        private static T ladeRessource<T>(string schluessel, ResourceDictionary dict)
        {
            T res = default(T);

            // A null dictionary or an empty key gives default(T) rather than an exception.
            if (dict != null && !string.IsNullOrEmpty(schluessel))
            {
                object resource = dict[schluessel];
                if (resource != null)
                {
                    // Direct cast, so a resource of another type throws InvalidCastException
                    // instead of returning default(T).
                    res = (T)resource;
                }
            }
            return res;
        }

        /// <summary>
        /// Holt eine ResourceDictionary mit dem Wörterbuchtext
        /// </summary>
        /// <param name="ressource"></param>
        /// <returns></returns>
        public static ResourceDictionary ladeRessourceDictionary(Uri ressource)
        {
            // Setting Source loads the dictionary at once, so an invalid URI fails here.
            return new ResourceDictionary() { Source = ressource };
        }

        /// <summary>
        /// Holt den Wert aus dem Schlüssel "eintragWoerterbuch" von einer EnumEintrag
        /// </summary>
        /// <typeparam name="T">von struct, cast, enum</typeparam>
        /// <param name="parameter">Der EnumEintrag</param>
        /// <returns>der WörterbuchWert als Schlüssel</returns>
        public static string ladeWoerterbuchEintragAusEnum<T>(T parameter) where T : struct, IConvertible
        {
            // Returns string.Empty for an enum member without the attribute, so the caller cannot
            // tell it apart from an empty key.
            WoerterbucheintragAttribute Woerterbucheintrag = holeWoerterbucheintragAttribut<T>(parameter);
            if (Woerterbucheintrag != null)
            {
                return Woerterbucheintrag.eintragWoerterbuch;
            }

            return string.Empty;
        }
        /// <summary>
        /// Holt den Wert aus dem Schlüssel "eintragWoerterbuchAlternativ" von einer EnumEintrag
        /// </summary>
        /// <typeparam name="T">von struct, cast, enum</typeparam>
        /// <param name="parameter">Der EnumEintrag</param>
        /// <returns>der WörterbuchWert als Schlüssel</returns>
        public static string ladeZeichenketteAlternativAttribut<T>(T parameter) where T : struct, IConvertible
        {
            WoerterbucheintragAttribute Woerterbucheintrag = holeWoerterbucheintragAttribut<T>(parameter);
            if (Woerterbucheintrag != null)
            {
                return Woerterbucheintrag.eintragWoerterbuchAlternativ;
            }

            return string.Empty;
        }

        /// <summary>
        /// Holt den Schlüssel aus der Eigenschaft
        /// </summary>
        /// <param name="eigenschaft">Eine PropertieInfo Eigenschaft mit Attribut</param>
        /// <returns>der WörterbuchWert als Schlüssel</returns>
        public static String holeAttributwertWoerterbucheintrag(PropertyInfo eigenschaft)
        {
            WoerterbucheintragAttribute Woerterbucheintrag = holeAttributWoerterbucheintrag(eigenschaft);
            if (Woerterbucheintrag != null)
            {
                return Woerterbucheintrag.eintragWoerterbuch;
            }

            return string.Empty;
        }

        /// <summary>
        /// Holt einen Schlüssel aus dem Attribut des Typen sofern vorhanden
        /// </summary>
        /// <param name="typ">der Typ der die Beschreibung haben sollte</param>
        /// <returns></returns>
        public static String HoleSchluesselBeschriftung(Type typ)
        {
            string rueckgabeWert = String.Empty;
            if (typ == null) { return rueckgabeWert; }

            // The inherit flag is true, so an attribute on a base type also counts.
            WoerterbucheintragAttribute BeschriftungAttribut = typ.GetCustomAttribute<WoerterbucheintragAttribute>(true);

            if (BeschriftungAttribut != null) { rueckgabeWert = BeschriftungAttribut.eintragWoerterbuch; }

            return rueckgabeWert;
        }

        /// <summary>
        /// Holt die Wörterbucheintrag Attribute aus dem Attribut
        /// </summary>
        /// <param name="eigenschaft"></param>
        /// <returns></returns>
        public static WoerterbucheintragAttribute holeAttributWoerterbucheintrag(PropertyInfo eigenschaft)
        {
            if (eigenschaft == null)
            {
                return null;
            }

            return eigenschaft.GetCustomAttribute<WoerterbucheintragAttribute>(true);
        }

        /// <summary>
        /// Holt die Woerterbucheintrag Attribute aus einem Enum (bzw. die sub EnumEinträge)
        /// </summary>
        /// <typeparam name="T">von struct, cast, enum</typeparam>
        /// <param parameter="field">enum</param>
        /// <returns></returns>
        public static WoerterbucheintragAttribute holeWoerterbucheintragAttribut<T>(T parameter)
        {
            // GetField returns null for a value that is not a named member, for example a combined
            // flag or an undefined number, and the chained call then throws.
            return typeof(T).GetField(parameter.ToString()).GetCustomAttribute<WoerterbucheintragAttribute>(true);
        }

        /// <summary>
        /// Holt ein Attribut aus einem Enum (bzw. die sub EnumEinträge)
        /// </summary>
        /// <typeparam name="T">von struct, cast, enum</typeparam>
        /// <typeparam name="U">Attribut</typeparam>
        /// <param parameter="field">enum</param>
        /// <returns></returns>
        public static U ladeAttribut<T, U>(T parameter) where T : struct, IConvertible where U : Attribute
        {
            // Unlike holeWoerterbucheintragAttribut, an unnamed enum value gives default(U) here
            // instead of throwing.
            var feld = typeof(T).GetField(parameter.ToString());

            U rueckgabe = default(U);

            if (feld != null)
            {
                rueckgabe = feld.GetCustomAttribute<U>(true);
            }
            return rueckgabe;
        }

        /// <summary>
        /// Das Wörterbuch der App Ressourcen auf Zeichenketten durchsuchen
        /// </summary>
        /// <param name="schluessel"></param>
        /// <returns></returns>
        public static String ladeZeichenKetten(string schluessel)
        {
            // Falls back to the key itself, so a missing translation shows the key text in the UI
            // instead of nothing.
            String zeichenketteEigenschaft = ladeRessource<string>(schluessel);
            if (zeichenketteEigenschaft != null)
            {
                return zeichenketteEigenschaft;
            }

            return schluessel;
        }

        /// <summary>
        /// Liste der Sprachen die bei der übersetzung benutzt werden sollen ermitteln
        /// </summary>
        /// <returns></returns>
        private static List<String> erstelleListeSprachenUebersetzung()
        {
            // de-DE is always the last entry, because it is the final fallback.
            List<String> sprachenUebersetzung = new List<string>() { "de-DE" };
            CultureInfo spracheAnzeige = CultureInfo.CurrentCulture;

            // Order of the list: the display culture first, then en-GB for non-German cultures,
            // then de-DE. Examples: fr-FR gives [fr-FR, en-GB, de-DE], de-AT gives [de-AT, de-DE],
            // de-DE gives [de-DE].
            if (!sprachenUebersetzung.Contains(spracheAnzeige.Name))
            {
                if (!spracheAnzeige.Name.StartsWith("de-"))
                {
                    sprachenUebersetzung.Insert(0, "en-GB");
                }
                sprachenUebersetzung.Insert(0, spracheAnzeige.Name);
            }
            return sprachenUebersetzung;
        }


        public static string ladeZeichenKettenServerBase64(string schluessel, string kuerzelSpracheEingestellt)
        {
            string suchbegriff = ladeZeichenKettenServer(schluessel, kuerzelSpracheEingestellt);
            // The UTF-8 bytes of the found text are Base64-encoded; when no translation is found,
            // the key itself is encoded.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(suchbegriff));
        }

        /// <summary>
        /// Holt einen Suchbegriff aus der übergebenen Sprache aus der Sprachdatei raus
        /// </summary>
        /// <param name="schluessel">Der Schlüssel</param>
        /// <param name="kuerzelSpracheEingestellt">Kurzzeichen der Sprache aus den Einstellungen übergeben</param>
        /// <returns>Sprache sofern vorhanden, ansonsten Englische, ansonsten Schlüssel zurückgeben</returns>
        public static string ladeZeichenKettenServer(string schluessel, string kuerzelSpracheEingestellt)
        {
            // The list of fallback languages is built from CurrentCulture, so the configured
            // language is set as CurrentCulture before the list is built.
            var spracheAnzeige = CultureInfo.CurrentCulture;
            // The CultureInfo constructor throws for an unknown or null language code.
            CultureInfo.CurrentCulture = new CultureInfo(kuerzelSpracheEingestellt);

            List<String> sprachenUebersetzung = erstelleListeSprachenUebersetzung();

            string suchbegriff = string.Empty;
            foreach (String sprache in sprachenUebersetzung)
            {
                ResourceDictionary dict = null;
                // The resource name is built from the language code with the pattern
                // "verweis_#<?>#" and the ".xaml" extension.
                String ressourceSource = SprachAbhaengigeFunktionen.holeNameRessourceSprachabhaengigMitNamensraum(sprache, "QuaroVio.Allgemein.Texte", "QuaroVio.Allgemein.Texte.Ressourcen.Sprachdateien.Verweise", "verweis_#<?>#", ".xaml");
                // The language files are read as embedded XAML straight from the assembly, which
                // works without Application.Current.
                using (Stream stream = Assembly.Load("QuaroVio.Allgemein.Texte").GetManifestResourceStream(ressourceSource))
                {
                    dict = stream != null ? (ResourceDictionary)XamlReader.Load(stream) : null;
                }
                if (dict != null)
                {
                    string fundZeichenkette = ladeRessource<String>(schluessel, dict);
                    // An empty string counts as not found, and the next fallback language is
                    // tried.
                    if (!string.IsNullOrEmpty(fundZeichenkette))
                    {
                        suchbegriff = fundZeichenkette;
                        break;
                    }
                }
            }


            if (!string.IsNullOrEmpty(suchbegriff))
            {
                CultureInfo.CurrentCulture = spracheAnzeige;
                return suchbegriff;
            }
            else
            {
                // CultureInfo.CurrentCulture is set back to its earlier value on both branches.
                CultureInfo.CurrentCulture = spracheAnzeige;
                return schluessel;
            }
        }

        /// <summary>
        /// Holt aus der vorbereiteten ResourceDictionary den übergebenen Schlüssel 
        /// wobei die Sprache gemäß den Einstellungen des Programmteilers gewählt wird, 
        /// benutzt allerdings die Standard Sprachdatenbank
        /// </summary>
        /// <param name="schluessel"></param>
        /// <returns></returns>
        public static string ladeZeichenKettenServer(string schluessel)
        {
            // Uses the language stored in the configuration under "EinstellungSprache", not the
            // current UI culture.
            String kuerzelSpracheEingestellt = Konfiguration.ladeEinstellung("EinstellungSprache");
            return ladeZeichenKettenServer(schluessel, kuerzelSpracheEingestellt);
        }

        /// <summary>
        /// Liest ein Vektor (XamlTemplate) Objekt aus einem Attribut aus
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static ControlTemplate ladeVektorAttribut<T>(T parameter) where T : struct, IConvertible
        {
            // Same behaviour as holeWoerterbucheintragAttribut: a value that is not a named member
            // throws.
            VektorAttribute vektorAttribute = typeof(T).GetField(parameter.ToString()).GetCustomAttribute<VektorAttribute>(true);
            if (vektorAttribute != null)
            {
                return vektorAttribute.vektor;
            }
            return null;
        }

        /// <summary>
        /// gib den Enumerationsgleidern an, mit der Schlüsselliste.
        /// Begrenzung auf die eigenen Enums des Projekts wird angegeben.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static T ladeEnumMemberFeld<T>(string str) where T : struct, IConvertible
        {
            // Finds the first field whose EnumMember Value matches str exactly, including case.
            foreach (var eig in typeof(T).GetFields()
                .Where(eig => Attribute.IsDefined(eig, typeof(EnumMemberAttribute)) && ((EnumMemberAttribute)Attribute.GetCustomAttribute(eig, typeof(EnumMemberAttribute))).Value.Equals(str)))
            {
                // For an enum field, GetValue returns the constant and does not use the instance.
                // The type is still loaded by name from the assembly "QuaroVio.Allgemein".
                return (T)eig.GetValue(Assembly.Load("QuaroVio.Allgemein").CreateInstance(typeof(T).ToString()));
            }
            // When nothing matches, the result is default(T), the enum value 0, which looks the
            // same as a real match on that value.
            return default(T);
        }

        /// <summary>
        /// Lade den EnumMemberWert aus dem Attribut
        /// Achtung wird der EnumMemberWert nicht explizit gesetzt
        /// so kommt string.Empty wieder und kann NICHT als Fehler erkannt werden!!
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static string ladeEnumMemberWert<T>(T parameter) where T : struct
        {
            var feld = typeof(T).GetField(parameter.ToString());
            if (feld != null)
            {
                EnumMemberAttribute attribut = feld.GetCustomAttribute<EnumMemberAttribute>(true);

                if (attribut != null)
                {
                    return attribut.Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Durchsucht die Ressource nach dem Schlüssel mit Rekursion
        /// vgl https://stackoverflow.com/questions/30882069/search-resource-dictionaries-by-key-in-wpf
        /// </summary>
        /// <param name="schluessel"></param>
        /// <param name="dict"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        public static List<object> holePassendeSchluessel(String schluessel, ResourceDictionary dict, List<object> lst)
        {
            // Prefix search: the keys of the current dictionary win, and merged dictionaries are
            // searched only when it has no match.
            List<object> myKeys = gleicheSchluesselAb(schluessel, dict);
            if (myKeys.Count > 0)
            {
                return myKeys;
            }
            foreach (var item in dict.MergedDictionaries)
            {
                // Each merged dictionary's result replaces lst, so the result from the last merged
                // dictionary searched is returned.
                lst = holePassendeSchluessel(schluessel, item, lst);
            }
            return lst;
        }

        /// <summary>
        /// vgl https://stackoverflow.com/questions/30882069/search-resource-dictionaries-by-key-in-wpf
        /// </summary>
        /// <param name="schluessel"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        private static List<object> gleicheSchluesselAb(String schluessel, ResourceDictionary dict)
        {
            // A key equal to the prefix does not count. Only longer keys match, for example "abc1"
            // for "abc" but not "abc".
            var myKeys = dict.Keys.Cast<object>().ToList().Where(x => x.ToString().StartsWith(schluessel) && x.ToString().Length > schluessel.Length).ToList();
            return myKeys;
        }
    }
}
