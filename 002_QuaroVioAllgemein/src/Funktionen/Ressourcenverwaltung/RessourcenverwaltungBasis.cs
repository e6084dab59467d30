/*
 * Provides a base for switching WPF resource dictionaries at runtime. Subclasses fill
 * ressourcenListe with the child dictionaries of an application-level merged dictionary chosen by
 * file name, then pick one of them by a formatted source path, with a fallback path. The chosen
 * dictionary is moved to the end of the application's merged dictionaries, and WPF lookup gives
 * the last one priority on key conflicts.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

#endregion

namespace QuaroVio.Allgemein.Funktionen.Ressourcenverwaltung
{
    public class RessourcenverwaltungBasis
    {
        #region Konstanten

        protected const string PFADRESSOURCEN = "/QuaroVio.Client.Allgemein;component/Ressourcen";

        #endregion

        /// <summary>
        /// Collects the child dictionaries of every top-level merged dictionary whose Source ends
        /// with the given file name; if none matches, the list is empty.
        /// </summary>
        protected List<ResourceDictionary> BefuelleRessourcenListe(string xamlDatei)
        {
            List<ResourceDictionary> neueRessourcenListe = new List<ResourceDictionary>();

            foreach (ResourceDictionary woerterbuch in Application.Current.Resources.MergedDictionaries)
            {
                if (!woerterbuch.Source.ToString().EndsWith(xamlDatei)) continue;

                foreach (ResourceDictionary ebene in woerterbuch.MergedDictionaries)
                {
                    neueRessourcenListe.Add(ebene);
                }
            }

            return neueRessourcenListe;
        }

        protected void setzeRessource(string bezRessource, string formatQuelle, string datei)
        {
            // bezRessource is inserted into formatQuelle at {0}, and the result is compared with
            // the OriginalString of each entry in ressourcenListe.
            string requestedCulture = string.Format(formatQuelle, bezRessource);

            ResourceDictionary d =
                ressourcenListe.FirstOrDefault(d => d.Source.OriginalString == requestedCulture);

            if (d is null)
            {
                requestedCulture = datei;
                d = ressourcenListe.FirstOrDefault(d => d.Source.OriginalString == requestedCulture);
            }

            fuegeRessourceHinzu(d);
        }

        protected void setzeRessourcenWoerterbuch(string bezRessource)
        {
            ResourceDictionary d =
                Application.Current.Resources.MergedDictionaries.FirstOrDefault(d =>
                    d.Source.OriginalString == bezRessource);

            fuegeRessourceHinzu(d);
        }

        protected void fuegeRessourceHinzu(ResourceDictionary resourceDictionary)
        {
            // Null means no match was found, so the merged dictionaries stay as they are.
            if (resourceDictionary is null) return;

            // Remove followed by Add moves an existing entry to the end instead of adding a
            // duplicate, which makes it win over earlier dictionaries.
            Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);
            Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
        }

        /// <summary>
        /// Must be filled, for example from BefuelleRessourcenListe, before setzeRessource runs;
        /// otherwise setzeRessource finds nothing.
        /// </summary>
        protected List<ResourceDictionary> ressourcenListe = new List<ResourceDictionary>();
    }
}
