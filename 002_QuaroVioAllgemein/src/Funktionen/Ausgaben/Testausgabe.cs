/*
 * Writes diagnostic lines to the Trace listeners only when the current Windows account name
 * matches one of a few fixed names, read fresh on each call; on other accounts the calls do
 * nothing. The formatting path adds the local long time and the current culture name in front of
 * the text. When values are given, it joins them into one line and uses that prefixed text as the
 * line's category. Two of the methods have empty bodies.
 */
using QuaroVio.Allgemein.Funktionen.Datum;
using System;
using System.Diagnostics;

namespace QuaroVio.Allgemein.Funktionen.Ausgaben
{
    public static class Testausgabe
    {
        public static void schreibeZeile(string text)
        {
            // Exact, case-sensitive match on the full machine-and-account name.
            if (System.Security.Principal.WindowsIdentity.GetCurrent().Name == @"PC-ENTWICKLER1\entwickler1")
            {
                Trace.WriteLine(text);
            }
        }

        public static void schreibeZeile_rranz(Object wert)
        {
            if (IstBenutzerEvbenia())
            {
                Trace.WriteLine(wert);
            }
        }

        /// <summary>
        /// A call with just a string binds here, not to the object overload, because string to
        /// string is the better conversion, so plain text also gets the time and culture prefix.
        /// </summary>
        public static void schreibeZeile_rranz(string text,
                                               params object[] werte)
        {
            if (IstBenutzerEvbenia())
            {
                schreibeAusgabe(text, werte);
            }
        }

        /// <summary>
        /// Trace output of UserControlText; like schreibeZeileDebug it writes nothing.
        /// </summary>
        public static void schreibeZeile_mimeren(string text,
                                                 params object[] werte)
        {
        }

        public static void schreibeZeileDebug(string text,
                                                params object[] werte)
        {
        }

        private static void schreibeAusgabe(string text, params object[] werte)
        {
            string zeitString = DateTime.Now.ToLongTimeString();
            String cultureString = System.Globalization.CultureInfo.CurrentCulture.ToString();
            text = zeitString + " (" + cultureString + "): " + text;

            // Example: values (1, null, "x") give "1 -  - x". A null adds no text, but the
            // separator before the next value still appears. Nulls at the very start vanish,
            // because no separator is added while the line is still empty.
            if (werte.Length != 0)
            {
                String zeilevariable = String.Empty;
                foreach (Object obj in werte)
                {
                    if (!String.IsNullOrEmpty(zeilevariable))
                    {
                        zeilevariable += " - ";
                    }
                    zeilevariable += obj != null ? obj.ToString() : null;
                }
                Trace.WriteLine(zeilevariable, text);
                return;
            }
            Trace.WriteLine(text);
        }

        private static bool IstBenutzerEvbenia()
        {
            string benutzer = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

            return benutzer == @"PC-ENTWICKLER2\Entwickler2" ||
                   benutzer == @"PC-ENTWICKLER2\Entwickler2 admin" ||
                   benutzer == @"PC-ENTWICKLER2-TEST\Entwickler2" ||
                   benutzer == @"PC-ENTWICKLER2-TEST\Test";
        }
    }

}
