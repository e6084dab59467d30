using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Ermittelt Namen sprachabhängiger Ressourcen und Dateien: der Platzhalter #&lt;?&gt;# im Muster
    /// wird durch die Sprache ersetzt; fehlt die Ressource/Datei in der Sprache, wird en-GB (bei
    /// nicht deutschen Sprachen) und zuletzt de-DE genommen.
    /// </summary>
    public static class SprachAbhaengigeFunktionen
    {
        private const string PLATZHALTERSPRACHE = "#<?>#";
        private const string SPRACHESTANDARD = "de-DE";
        private const string SPRACHEENGLISCH = "en-GB";

        public static bool istEingestellteSpracheDeutsch(string sprache)
        {
            return !string.IsNullOrEmpty(sprache) && sprache.StartsWith("de");
        }

        /// <summary>
        /// Voller Name der Ressource (Namensraum.Name) in der Assembly nameAssembly.
        /// </summary>
        public static string holeNameRessourceSprachabhaengigMitNamensraum(string sprache, string nameAssembly, string namensraum, string muster, string endung = "")
        {
            return namensraum + "." + holeNameRessourceSprachabhaengig(sprache, nameAssembly, namensraum, muster, endung);
        }

        /// <summary>
        /// Name der Ressource ohne Namensraum, z. B. ICD.ICD10_de-DE.xml.
        /// </summary>
        public static string holeNameRessourceSprachabhaengig(string sprache, string nameAssembly, string namensraum, string muster, string endung = "")
        {
            string[] ressourcen = new string[0];
            try
            {
                ressourcen = Assembly.Load(nameAssembly).GetManifestResourceNames();
            }
            catch (FileNotFoundException)
            {
            }
            return holeNameSprachabhaengig(sprache, muster + endung, name => ressourcen.Contains(namensraum + "." + name));
        }

        /// <summary>
        /// Pfad der Datei im Verzeichnis in der ersten Sprache, für die sie vorhanden ist.
        /// </summary>
        public static string holeNameDateiSprachabhaengig(string sprache, string verzeichnis, string muster)
        {
            return Path.Combine(verzeichnis, holeNameSprachabhaengig(sprache, muster, name => File.Exists(Path.Combine(verzeichnis, name))));
        }

        private static string holeNameSprachabhaengig(string sprache, string muster, Func<string, bool> istVorhanden)
        {
            List<string> sprachen = new List<string>();
            if (!string.IsNullOrEmpty(sprache))
            {
                sprachen.Add(sprache);
            }
            if (!istEingestellteSpracheDeutsch(sprache))
            {
                sprachen.Add(SPRACHEENGLISCH);
            }
            sprachen.Add(SPRACHESTANDARD);

            foreach (string spracheVersuch in sprachen)
            {
                string name = muster.Replace(PLATZHALTERSPRACHE, spracheVersuch);
                if (istVorhanden(name))
                {
                    return name;
                }
            }
            return muster.Replace(PLATZHALTERSPRACHE, SPRACHESTANDARD);
        }
    }
}
