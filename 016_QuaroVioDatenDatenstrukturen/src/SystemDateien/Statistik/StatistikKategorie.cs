/*
 * Describes a statistic category loaded from the Statistik.StatistikKategorien XML file and, on
 * request, assembles its parameters, results and table. Each loader first attaches the category's
 * parameter list, which also records the category itself. Only then does it load results, because
 * ladeErgebnisse reads the source table from that list's category. The result list is then
 * converted to a DataTable through its implicit operator. ladeListe returns the categories,
 * ladeListeAlsTab wraps each one in a TabItemStatistik and can keep only those flagged
 * anzeigeSweet, and ladeKategorie loads one category by key with its data always included.
 */
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Statistik;
using QuaroVio.Daten.Funktionen.Steuerelemente;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Statistik
{
    [DataContract(Name = "optionStatistikKategorien", Namespace = "")]
    public class StatistikKategorie : AuswahlOption
    {
        private string _statistikTabelle;

        /// <summary>
        /// Table name passed to the statistic data access as the source of this category's results.
        /// </summary>
        [DataMember(Name = "statistiktabelle", Order = 1)]
        public string statistikTabelle
        {
            get => _statistikTabelle;
            set => _statistikTabelle = value;
        }

        private bool _anzeigeSweet;

        [DataMember(Name = "anzeigesweet", Order = 2)]
        public bool anzeigeSweet
        {
            get => _anzeigeSweet;
            set => _anzeigeSweet = value;
        }

        private StatistikErgebnisListeListe _kategorieErgebnisse;

        public StatistikErgebnisListeListe kategorieErgebnisse
        {
            get => _kategorieErgebnisse;
            set => _kategorieErgebnisse = value;
        }

        private DataTable _kategorieDatenTabelle;

        /// <summary>
        /// The only property in this class that raises a change notice, so bound views refresh when
        /// the table is replaced.
        /// </summary>
        public DataTable kategorieDatenTabelle
        {
            get => _kategorieDatenTabelle;
            set
            {
                _kategorieDatenTabelle = value;
                HinweisEigenschaftGeaendert("kategorieDatenTabelle");
            }
        }

        private StatistikParameterListe _listeParameter;

        public StatistikParameterListe listeParameter
        {
            get => _listeParameter;
            set => _listeParameter = value;
        }

        private TabItemStatistik erstelleTabFuerKategorie()
        {
            return new TabItemStatistik(this);
        }

        public static StatistikKategorieListe ladeListe(bool ladeDaten)
        {
            var datenzugriff = new DatenbehaelterXml<StatistikKategorieListe, StatistikKategorie>
            {
                xmlDatei = "Statistik.StatistikKategorien"
            };
            var optListe = datenzugriff.ladeListe();
            foreach (StatistikKategorie unboundKategorie in optListe)
            {
                unboundKategorie.listeParameter = StatistikParameter.ladeListe(unboundKategorie);
                // Without ladeDaten, only the parameters are attached, and kategorieErgebnisse and
                // kategorieDatenTabelle stay unset on the freshly loaded categories.
                if (ladeDaten)
                {
                    unboundKategorie.kategorieErgebnisse = StatistikErgebnis.ladeErgebnisse(unboundKategorie.listeParameter);
                    unboundKategorie.kategorieDatenTabelle = (DataTable) unboundKategorie.kategorieErgebnisse;
                }
            }
            return optListe;
        }

        public static TabItemStatistikListe ladeListeAlsTab(bool ladeDaten, bool ausschlussSweet)
        {
            var lstReport = new TabItemStatistikListe();
            var datenzugriff = new DatenbehaelterXml<StatistikKategorieListe, StatistikKategorie>
            {
                xmlDatei = "Statistik.StatistikKategorien"
            };
            var optListe = datenzugriff.ladeListe();
            if (ausschlussSweet)
            {
                // With ausschlussSweet, categories not flagged anzeigeSweet are removed before any
                // parameters or data are loaded for them.
                optListe.RemoveAll(x => !x.anzeigeSweet);
            }
            foreach (StatistikKategorie unboundKategorie in optListe)
            {
                unboundKategorie.listeParameter = StatistikParameter.ladeListe(unboundKategorie);
                if (ladeDaten)
                {
                    unboundKategorie.kategorieErgebnisse = StatistikErgebnis.ladeErgebnisse(unboundKategorie.listeParameter);
                    unboundKategorie.kategorieDatenTabelle = (DataTable)unboundKategorie.kategorieErgebnisse;
                }
                lstReport.Add(unboundKategorie.erstelleTabFuerKategorie());
            }
            return lstReport;
        }

        public static StatistikKategorie ladeKategorie(int kategorieId)
        {
            // The key is compared with schluessel, and the record from ladeDatensatz is used
            // directly, so the key must match a category.
            var datenzugriff = new DatenbehaelterXml<StatistikKategorieListe, StatistikKategorie>
            {
                xmlDatei = "Statistik.StatistikKategorien",
                predictorElement = x => x.schluessel == kategorieId
            };
            var kategorie = datenzugriff.ladeDatensatz();
            kategorie.listeParameter = StatistikParameter.ladeListe(kategorie);
            kategorie.kategorieErgebnisse = StatistikErgebnis.ladeErgebnisse(kategorie.listeParameter);
            kategorie.kategorieDatenTabelle = (DataTable) kategorie.kategorieErgebnisse;
            return kategorie;
        }
    }

    [CollectionDataContract(Name = "optionenStatistikKategorien", Namespace = "")]
    public class StatistikKategorieListe : List<StatistikKategorie>
    {
    }
}
