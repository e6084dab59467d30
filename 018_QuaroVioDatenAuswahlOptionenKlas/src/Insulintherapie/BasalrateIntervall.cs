/*
 * Provides the basal-rate interval choices, read from the XML resource
 * "Insulintherapie.BasalrateIntervall" through a new DatenbehaelterXml container on each call.
 * ladeListe returns every entry, and holeOption returns the one entry whose speicherWert matches.
 * holeOptionStandardwert builds on holeOption and chooses a default from the total basal rate.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie
{
    [DataContract(Name = "optionBasalrateIntervall", Namespace = "")]
    public class BasalrateIntervall : AuswahlOption
    {
        private string _woerterbuchEinheit;

        /// <summary>
        /// woerterbuchEinheit is the serialized member, while anzeigeEinheit has no DataMember and
        /// so is only set at runtime; only anzeigeEinheit's setter raises a change notification.
        /// </summary>
        private string _anzeigeEinheit;

        /// <summary>
        /// Stored values are strings compared by exact equality with speicherWert, so "1" and "-1"
        /// must match the XML text exactly; the integer keys below are a separate numbering (hourly
        /// 1, half-hourly 2).
        /// </summary>
        public const string SPEICHERWERTSTUENDLICH = "1";
        public const string SPEICHERWERTHALBSTUENDLICH = "-1";

        public const int SCHLUESSELSTUENDLICH = 1;
        public const int SCHLUESSELHALBSTUENDLICH = 2;
        
        [DataMember(Name = "woerterbucheinheit", Order = 1)]
        [IstWoerterbucheintragAttribute("anzeigeEinheit", 3)]
        public string woerterbuchEinheit
        {
            get => _woerterbuchEinheit;
            set => _woerterbuchEinheit = value;
        }

        public string anzeigeEinheit
        {
            get => _anzeigeEinheit;
            set
            {
                _anzeigeEinheit = value;
                HinweisEigenschaftGeaendert(nameof(anzeigeEinheit));
            }
        }

        public static BasalrateIntervallListe ladeListe()
        {
            DatenbehaelterXml<BasalrateIntervallListe, BasalrateIntervall> daten =
                new DatenbehaelterXml<BasalrateIntervallListe, BasalrateIntervall>
                    { xmlDatei = "Insulintherapie.BasalrateIntervall" };

            return daten.ladeListe();
        }

        public static BasalrateIntervall holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<BasalrateIntervallListe, BasalrateIntervall> daten =
                new DatenbehaelterXml<BasalrateIntervallListe, BasalrateIntervall>
                    { xmlDatei = "Insulintherapie.BasalrateIntervall", predictorElement = x => (x.speicherWert == wertSpeicherung) };

            return daten.ladeDatensatz();
        }

        /// <summary>
        /// Any positive total selects the half-hourly entry, and zero or a negative total selects
        /// the hourly one. For example, 12.5 gives holeOption("-1"), and 0.0 gives holeOption("1").
        /// </summary>
        public static BasalrateIntervall holeOptionStandardwert(double gesamtBasalrate)
        {
            BasalrateIntervall bi = null;

            if (gesamtBasalrate > 0)
            {
                bi = holeOption(SPEICHERWERTHALBSTUENDLICH);
            }
            else
            {
                bi = holeOption(SPEICHERWERTSTUENDLICH);
            }

            return bi;
        }
    }
    
    [CollectionDataContract(Name = "optionenBasalrateIntervall", Namespace = "")]
    public class BasalrateIntervallListe : List<BasalrateIntervall>
    {
    }
}
