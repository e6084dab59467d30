/*
 * Looks up a statistics group by integer key in the data set "Statistik.StatistikGruppen". The
 * group extends AuswahlOptionEinheit with two extra serialized members: a flag for whether the
 * group has explanations, and a dictionary key for their heading. Its XML element names differ
 * from the plain option types.
 */
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Statistik
{
    /// <summary>
    /// The element name is "optionStatistikGruppe", and the list uses "optionenStatistikGruppen",
    /// so the data file must use these names instead of "option" and "optionen".
    /// </summary>
    [DataContract(Name = "optionStatistikGruppe", Namespace = "")]
    public class StatistikGruppe : AuswahlOptionEinheit
    {
        private bool _gruppeEnthaeltErlaeuterung;
        private string _woerterbuchUeberschriftErlaeuterung;

        /// <summary>
        /// Both members carry Order 2, so the serializer orders the two of them alphabetically by
        /// name.
        /// </summary>
        [DataMember(Name = "gruppeenthaelterlaeuterungen", Order = 2)]
        public bool gruppeEnthaeltErlaeuterung { get => _gruppeEnthaeltErlaeuterung; set => _gruppeEnthaeltErlaeuterung = value; }

        [DataMember(Name = "woerterbucherlaeuterungueberschrift", Order = 2)]
        public string woerterbuchUeberschriftErlaeuterung { get => _woerterbuchUeberschriftErlaeuterung; set => _woerterbuchUeberschriftErlaeuterung = value; }

        /// <summary>
        /// Selects by schluessel, not by the stored value.
        /// </summary>
        public static StatistikGruppe holeOption(int schluesselOption)
        {
            var datenbehaelter = new DatenbehaelterXml<StatistikGruppeListe, StatistikGruppe>();
            datenbehaelter.xmlDatei = nameof(Statistik) + ".StatistikGruppen";
            datenbehaelter.predictorElement = x => (x.schluessel == schluesselOption);
            return datenbehaelter.ladeDatensatz();
        }
    }

    [CollectionDataContract(Name = "optionenStatistikGruppen", Namespace = "")]
    public class StatistikGruppeListe : List<StatistikGruppe>
    {
    }
}
