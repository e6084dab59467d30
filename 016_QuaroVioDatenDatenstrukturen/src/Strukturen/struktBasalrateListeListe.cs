/*
 * Uses reflection to turn a Basalrate object into rows of editable struktBasalrate cells. Every
 * property whose name starts with "basalrate" and is exactly 13 characters long becomes one cell,
 * for example "basalrate0530", which is the prefix plus a four-digit time. Each cell gets
 * localized short and long time labels and its value. Cells are collected into a row, and the row
 * is closed after the half-hour cell of every sixth hour, giving six-hour blocks. An optional
 * trailing null row can be appended.
 */
using QuaroVio.Allgemein.AttributKlassen;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenstrukturen.Strukturen
{
    public class struktBasalrateListeListe : List<List<struktBasalrate>>
    {
        #region Felder

        private string _tabelle;
        /// <summary>
        /// 13 is the 9 characters of "basalrate" plus the 4 digits HHMM.
        /// </summary>
        private const int LAENGEBASALRATEZEITPUNKT = 13;

        #endregion

        #region Eigenschaften
        
        public string tabelle { get => _tabelle; set => _tabelle = value; }

        #endregion

        public struktBasalrateListeListe(Basalrate basalRate, bool zusatzElement)
        {
            List<struktBasalrate> Element = new List<struktBasalrate>();
            foreach (PropertyInfo pi in typeof(Basalrate).GetProperties()) //über alle Properties der Klasse Basalrate
            {
                if (pi.Name.StartsWith("basalrate")) //trifft nur auf die Basalratenwerte zu
                {
                    if (pi.Name.Length.Equals(LAENGEBASALRATEZEITPUNKT))
                    {
                        string Zeitpunkt = pi.Name.Replace("basalrate", "");
                        // zaehler is the hour; for example, "0530" gives 5.
                        int zaehler = Convert.ToInt32(Zeitpunkt.Substring(0, 2));
                        // The cast expects the attribute on every matching property; without it,
                        // reading schluesselKontextmenue below throws NullReferenceException.
                        KontextmenueSchluesselAttribute KontextmenueSchluessel = (KontextmenueSchluesselAttribute)Attribute.GetCustomAttribute(pi, typeof(KontextmenueSchluesselAttribute));
                        string zeitKurz = SprachDateien.ladeZeichenKetten("wbUhrzeit" + Zeitpunkt + "Kurz");

                        string zeit = SprachDateien.ladeZeichenKetten("wbUhrzeit" + Zeitpunkt);

                        // "0530" becomes "05:30", which the ":30" test below relies on.
                        Zeitpunkt = Zeitpunkt.Insert(2, ":");

                        // If the property value is text, it is parsed with en-GB formatting, so
                        // "." is the decimal separator.
                        Element.Add(new struktBasalrate(zeitKurz, Convert.ToDouble(pi.GetValue(basalRate, null), new CultureInfo("en-GB")), pi.Name, basalRate, KontextmenueSchluessel.schluesselKontextmenue, zeit));//hinzufügen der Daten zum Element
                        // Hours 5, 11, 17 and 23 satisfy (zaehler + 1) % 6 == 0. Combined with the
                        // ":30" test, rows close after 05:30, 11:30, 17:30 and 23:30, so a full
                        // day yields four rows of twelve cells.
                        if ((zaehler + 1) % 6 == 0)//Alle sechs Stunden Zeile wechseln
                        {
                            if (Zeitpunkt.Contains(":" + 30)) //beim Halbstundenwert die Liste beenden
                            {
                                Add(Element);
                                Element = null;
                                Element = new List<struktBasalrate>();
                            }
                        }
                    }
                }
            }
            if (zusatzElement)
            {
                // The extra row is null, so code iterating the rows must handle a null element.
                this.Add(null);
            }
        }
    }
}
