/*
 * Holds the statistics tabs and lets their category data be cleared or reloaded without rebuilding
 * the tabs themselves.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Funktionen.Steuerelemente
{
    public class TabItemStatistikListe : List<TabItemStatistik>
    {
        public void inhaltTabItemZuruecksetzen()
        {
            foreach (TabItemStatistik item in this)
            {
                // After this, every tab has null results, so ladeKategorieNeu reloads the tables
                // of all tabs with a lower key.
                item.kategorie.kategorieErgebnisse = null;
                item.kategorie.kategorieDatenTabelle = null;
            }
        }

        public void ladeKategorieNeu(int kategorie)
        {
            // Only tabs with a lower key and no results get a fresh data table; their results are
            // left untouched.
            this.Where((TabItemStatistik x) => x.kategorie.schluessel < kategorie).ToList().ForEach(delegate (TabItemStatistik y)
            {
                if (y.kategorie.kategorieErgebnisse == null)
                {
                    y.kategorie.kategorieDatenTabelle = QuaroVio.Daten.Datenstrukturen.SystemDateien.Statistik.StatistikKategorie.ladeKategorie(y.kategorie.schluessel).kategorieDatenTabelle;
                }
            } );
            int index = FindIndex((TabItemStatistik x) => x.kategorie.schluessel == kategorie);
            // An unknown key leaves the index at -1, so only the lower tabs may have been
            // reloaded.
            if (index >= 0)
            {
                this[index].kategorie.kategorieDatenTabelle = QuaroVio.Daten.Datenstrukturen.SystemDateien.Statistik.StatistikKategorie.ladeKategorie(kategorie).kategorieDatenTabelle;
            }
        }
    }
}
