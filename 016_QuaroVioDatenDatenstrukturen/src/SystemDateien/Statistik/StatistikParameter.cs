/*
 * Describes the statistic parameters of a category, loaded from the Statistik.StatistikParameter
 * XML file, and derives each parameter's display label. ladeListe selects the entries whose
 * kategorie matches the category key, resolves each group and builds the label. It then records
 * the category on the list so that result loading can find its source table. The label comes from
 * one of three functions chosen by funktionBeschriftung, each mapping parameterBeschriftung to a
 * dictionary key written into woerterbuchLang. The list type adds filters for groups that carry
 * explanations and for the explained parameters of one group.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Statistik;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Statistik
{
    [DataContract(Name = "optionStatistikParameter", Namespace = "")]
    public class StatistikParameter : AuswahlOption
    {
        /// <summary>
        /// Signature shared by the three label functions: it takes the parameter key and returns a
        /// dictionary entry name.
        /// </summary>
        private delegate string BeschriftungFunktionHandler(string eigenschaft);

        private int _kategorie;

        [DataMember(Name = "kategorie", Order = 1)]
        public int kategorie
        {
            get => _kategorie;
            set => _kategorie = value;
        }

        private int _idGruppe;

        /// <summary>
        /// Key of the group; ladeListe resolves it into gruppe, which itself is not serialized.
        /// </summary>
        [DataMember(Name = "gruppe", Order = 2)]
        public int idGruppe
        {
            get => _idGruppe;
            set => _idGruppe = value;
        }

        private StatistikGruppe _gruppe;

        public StatistikGruppe gruppe
        {
            get => _gruppe;
            set => _gruppe = value;
        }

        private string _woerterbuchEinheit;

        [DataMember(Name = "woerterbucheinheit", Order = 3)]
        public string woerterbuchEinheit
        {
            get => _woerterbuchEinheit;
            set => _woerterbuchEinheit = value;
        }

        private string _funktionBeschriftung;

        [DataMember(Name = "funktionbeschriftung", Order = 4)]
        public string funktionBeschriftung
        {
            get => _funktionBeschriftung;
            set => _funktionBeschriftung = value;
        }

        private string _parameterBeschriftung;

        [DataMember(Name = "parameterbeschriftung", Order = 5)]
        public string parameterBeschriftung
        {
            get => _parameterBeschriftung;
            set => _parameterBeschriftung = value;
        }

        private string _einheitBeschriftung;

        /// <summary>
        /// Unit name that the cholesterin label function hands to the unit definitions lookup to
        /// pick the unit-specific entry.
        /// </summary>
        [DataMember(Name = "einheitbeschriftung", Order = 6)]
        public string einheitBeschriftung
        {
            get => _einheitBeschriftung;
            set => _einheitBeschriftung = value;
        }

        private string _woerterbuchErlaeuterung;

        [DataMember(Name = "woerterbucherlaeuterung", Order = 7)]
        public string woerterbuchErlaeuterung
        {
            get => _woerterbuchErlaeuterung;
            set => _woerterbuchErlaeuterung = value;
        }

        /// <summary>
        /// Leaves woerterbuchLang untouched when funktionBeschriftung is null or empty.
        /// </summary>
        private void erstelleBeschriftung()
        {
            if (!string.IsNullOrEmpty(funktionBeschriftung))
            {
                // The local delegate shadows the property of the same name, which is why the
                // switch reads this.funktionBeschriftung. It starts as the cholesterin function,
                // so an unrecognised function name falls back to that labelling.
                var funktionBeschriftung = new BeschriftungFunktionHandler(erstelleBeschriftungCholesterin);
                switch (this.funktionBeschriftung)
                {
                    case "cholesterin":
                        funktionBeschriftung = erstelleBeschriftungCholesterin;
                        break;
                    case "hba1c_proz":
                        funktionBeschriftung = erstelleBeschriftungHbA1cProzent;
                        break;
                    case "hba1c_mol":
                        funktionBeschriftung = erstelleBeschriftungHbA1cMol;
                        break;
                }

                this.woerterbuchLang = funktionBeschriftung(parameterBeschriftung);
            }
        }

        /// <summary>
        /// Maps the six range keys to dictionary entries; any other key, null included, yields
        /// "wbUnbekannt".
        /// </summary>
        private string erstelleBeschriftungHbA1cProzent(string eigenschaft)
        {
            var wbEintrag = "wbUnbekannt";
            switch (eigenschaft)
            {
                case "UGK":
                    wbEintrag = "wbKleiner7Komma5Prozent";
                    break;

                case "MGK":
                    wbEintrag = "wbGroesserGleich7Komma5KleinerGleich9Prozent";
                    break;

                case "OGK":
                    wbEintrag = "wbGroesser9Prozent";
                    break;

                case "UGE":
                    wbEintrag = "wbKleiner7Prozent";
                    break;

                case "MGE":
                    wbEintrag = "wbGroesserGleich7KleinerGleich8Prozent";
                    break;

                case "OGE":
                    wbEintrag = "wbGroesser8Prozent";
                    break;
            }

            return wbEintrag;
        }

        /// <summary>
        /// Takes the same keys as the percent variant and maps them to the MMol entries; unknown
        /// keys give "wbUnbekannt".
        /// </summary>
        private string erstelleBeschriftungHbA1cMol(string eigenschaft)
        {
            var wbEintrag = "wbUnbekannt";
            switch (eigenschaft)
            {
                case "UGK":
                    wbEintrag = "wbKleiner58MMol";
                    break;

                case "MGK":
                    wbEintrag = "wbGroesserGleich58KleinerGleich74MMol";
                    break;

                case "OGK":
                    wbEintrag = "wbGroesser74MMol";
                    break;

                case "UGE":
                    wbEintrag = "wbKleiner53MMol";
                    break;

                case "MGE":
                    wbEintrag = "wbGroesserGleich53KleinerGleich63MMol";
                    break;

                case "OGE":
                    wbEintrag = "wbGroesser63MMol";
                    break;
            }

            return wbEintrag;
        }

        private string erstelleBeschriftungCholesterin(string eigenschaft)
        {
            // Requires a running WPF application whose Properties hold the unit definition list
            // under einheitendefinition, or the cast fails. The unit returned for
            // einheitBeschriftung chooses between the two sets of entries.
            var einheit = ((EinheitendefinitionListe) System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).holeEinheitzuDatum(einheitBeschriftung);
            var wbEintrag = "wbUnbekannt";
            // Only "norm" or "hoch" combined with "mg/dl" or "mmol/l" gives a specific entry. For
            // example, "hoch" with "mmol/l" gives "wbGroesser6mmoll", while any other key or unit
            // leaves "wbUnbekannt".
            switch (eigenschaft)
            {
                case "norm":
                    switch (einheit)
                    {
                        case "mg/dl":
                            wbEintrag = "wb200Bis250mgdl";
                            break;

                        case "mmol/l":
                            wbEintrag = "wb5Bis6mmoll";
                            break;
                    }
                    break;

                case "hoch":
                    switch (einheit)
                    {
                        case "mg/dl":
                            wbEintrag = "wbGroesser250mgdl";
                            break;

                        case "mmol/l":
                            wbEintrag = "wbGroesser6mmoll";
                            break;
                    }
                    break;
            }

            return wbEintrag;
        }

        public static StatistikParameterListe ladeListe(StatistikKategorie kat)
        {
            var datenzugriff = new DatenbehaelterXml<StatistikParameterListe, StatistikParameter>
            {
                xmlDatei = "Statistik.StatistikParameter",
                predictorElement = x => x.kategorie == kat.schluessel
            };
            // Parameters keep the order the data access returns, and that order becomes the column
            // order of the statistic results.
            var lstParameter = datenzugriff.ladeDatensaetze();
            lstParameter.ForEach(x =>
                        {
                            x.gruppe = StatistikGruppe.holeOption(x.idGruppe);
                            x.erstelleBeschriftung();
                        }
                    );
            // StatistikErgebnis.ladeErgebnisse reads the source table through this reference, so
            // it must be set before results are loaded.
            lstParameter.kategorie = kat;
            return lstParameter;
        }
    }

    [CollectionDataContract(Name = "optionenStatistikParameter", Namespace = "")]
    public class StatistikParameterListe : List<StatistikParameter>
    {
        private StatistikKategorie _kategorie;

        public StatistikKategorie kategorie
        {
            get => _kategorie;
            set => _kategorie = value;
        }

        /// <summary>
        /// Returns each group that has explanations once, in the order of its first parameter;
        /// parameters without a group are skipped. GroupBy compares groups by their default
        /// equality.
        /// </summary>
        public StatistikGruppeListe ladeGruppenMitErlaeuterungen()
        {
            var lstGruppen = new StatistikGruppeListe();
            lstGruppen.AddRange(this.Where(x => x.gruppe != null && x.gruppe.gruppeEnthaeltErlaeuterung).GroupBy(x => x.gruppe).Select(y => y.First().gruppe).ToList());
            return lstGruppen;
        }

        /// <summary>
        /// Selects the parameters whose group equals gruppeFilter and drops those without an
        /// explanation entry.
        /// </summary>
        public StatistikParameterListe ladeParameter(StatistikGruppe gruppeFilter)
        {
            var lstParameter = new StatistikParameterListe();
            lstParameter.AddRange(this.Where(x => x.gruppe == gruppeFilter && !string.IsNullOrEmpty(x.woerterbuchErlaeuterung)).ToList());
            return lstParameter;
        }
    }
}
