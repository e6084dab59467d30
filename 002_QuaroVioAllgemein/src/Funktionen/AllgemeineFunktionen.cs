using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Allgemeine Hilfsfunktionen
    /// </summary>
    public static class AllgemeineFunktionen
    {
        /// <summary>
        /// Lädt alle Klassen des Namensraums aus den Assemblies, die in der Anwendungsdomäne geladen sind.
        /// </summary>
        public static List<Type> ladeKlassen(string namensraum)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                            .SelectMany(a => a.GetTypes())
                            .Where(t => t.IsClass && t.Namespace == namensraum).ToList();
        }

        /// <summary>
        /// Lädt alle Klassen des Namensraums, die das Attribut tragen.
        /// </summary>
        public static List<Type> ladeKlassen(string namensraum, Type attribut)
        {
            return ladeKlassen(namensraum).Where(t => Attribute.IsDefined(t, attribut)).ToList();
        }
    }
}
