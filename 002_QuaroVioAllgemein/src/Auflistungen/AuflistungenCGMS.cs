/*
 * Holds the glucose thresholds in mg/dL and in mmol/L, and the enums that sort readings into bands
 * built from them. Labelled members carry CGMSBeschriftung with a wb key and either one threshold
 * pair, for a single bound, or two pairs, for a band between two bounds. The attributes only
 * reference the constants, so each threshold is set in one place. The enums marked with EnumMember
 * are stored as digit strings.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.CGMS;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenCGMS
    {
        /// <summary>
        /// Each mg/dL value matches its mmol/L partner at about 18 mg/dL per mmol/L: 54/18 = 3.0,
        /// 70/18 ≈ 3.9, 180/18 = 10 and 250/18 ≈ 13.9. Change both values of a pair together.
        /// </summary>
        public const int GLUKOSEANTEILSEHRNIEDRIGMGDL = 54;

        public const int GLUKOSEANTEILNIEDRIGMGDL = 70;

        public const int GLUKOSEANTEILHOCHMGDL = 180;

        public const int GLUKOSEANTEILSEHRHOCHMGDL = 250;

        public const double GLUKOSEANTEILSEHRNIEDRIGMMOLL = 3d;

        public const double GLUKOSEANTEILNIEDRIGMMOLL = 3.9;

        public const double GLUKOSEANTEILHOCHMMOLL = 10d;

        public const double GLUKOSEANTEILSEHRHOCHMMOLL = 13.9;

        /// <summary>
        /// Plain enum with no attributes: keiner 0, niedrig 1, hoch 2.
        /// </summary>
        public enum AnteilGlukose
        {
            keiner,
            niedrig,
            hoch,
        }

        /// <summary>
        /// Stored as the strings "0" to "3". Keiner is the only member without a label.
        /// </summary>
        [DataContract]
        public enum AnteilGlukoseEingruppierung
        {
            [EnumMember(Value = "0")]
            Keiner,
            [EnumMember(Value = "1")]
            [CGMSBeschriftung("wbGlukoseAnteilGroesserKurz", AuflistungenCGMS.GLUKOSEANTEILHOCHMGDL, AuflistungenCGMS.GLUKOSEANTEILHOCHMMOLL)]
            Hoch,
            /// <summary>
            /// TimeInRange passes two pairs, 70/3.9 and 180/10, for the band between them. Hoch and
            /// Niedrig each pass one pair.
            /// </summary>
            [EnumMember(Value = "2")]
            [CGMSBeschriftung("wbTimeInRangeAnteil", AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMMOLL, AuflistungenCGMS.GLUKOSEANTEILHOCHMGDL, AuflistungenCGMS.GLUKOSEANTEILHOCHMMOLL)]
            TimeInRange,
            [EnumMember(Value = "3")]
            [CGMSBeschriftung("wbGlukoseAnteilKleinerKurz", AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMMOLL)]
            Niedrig,
        }

        /// <summary>
        /// Same "0" to "3" wire scheme as AnteilGlukoseEingruppierung, but no member carries a
        /// label.
        /// </summary>
        [DataContract]
        public enum AnteilGlukoseEingruppierungExtreme
        {
            [EnumMember(Value = "0")]
            Keiner,
            [EnumMember(Value = "1")]
            Gesamtwert,
            [EnumMember(Value = "2")]
            Zwischenbereich,
            [EnumMember(Value = "3")]
            SehrExtrem,
        }

        /// <summary>
        /// Plain enum running from keiner 0 through sehrHoch 1 down to sehrNiedrig 4.
        /// </summary>
        public enum AnteilGlukoseGrenzwerte
        {
            keiner,
            sehrHoch,
            hoch,
            niedrig,
            sehrNiedrig,
        }

        /// <summary>
        /// niedrig and sehrNiedrig share the wb key wbGlukoseAnteilKleinerKurz and differ only in
        /// their bound, 70/3.9 against 54/3. niedrigZwischenbereich spans 54/3 to 70/3.9.
        /// </summary>
        public enum AnteilGlukoseNiedrig
        {
            keiner,
            [CGMSBeschriftung("wbGlukoseAnteilKleinerKurz", AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMMOLL)]
            niedrig,
            [CGMSBeschriftung("wbGlukoseAnteilNiedrigZwischenbereichKurz", AuflistungenCGMS.GLUKOSEANTEILSEHRNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILSEHRNIEDRIGMMOLL, AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMMOLL)]
            niedrigZwischenbereich,
            [CGMSBeschriftung("wbGlukoseAnteilKleinerKurz", AuflistungenCGMS.GLUKOSEANTEILSEHRNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILSEHRNIEDRIGMMOLL)]
            sehrNiedrig,
        }

        /// <summary>
        /// Members run from the highest band down: Keiner 0, SehrHoch 1, then down to SehrNiedrig
        /// 7. Hoch has only the 180/10 bound and HochZwischenbereich spans 180/10 to 250/13.9. The
        /// low side mirrors this with 70/3.9 and 54/3.
        /// </summary>
        [DataContract]
        public enum ArtAnteilGlukose
        {
            Keiner,
            [CGMSBeschriftung("wbGlukoseAnteilGroesser", AuflistungenCGMS.GLUKOSEANTEILSEHRHOCHMGDL, AuflistungenCGMS.GLUKOSEANTEILSEHRHOCHMMOLL)]
            SehrHoch,
            [CGMSBeschriftung("wbGlukoseAnteilHochZwischenbereich", AuflistungenCGMS.GLUKOSEANTEILHOCHMGDL, AuflistungenCGMS.GLUKOSEANTEILHOCHMMOLL, AuflistungenCGMS.GLUKOSEANTEILSEHRHOCHMGDL, AuflistungenCGMS.GLUKOSEANTEILSEHRHOCHMMOLL)]
            HochZwischenbereich,
            [CGMSBeschriftung("wbGlukoseAnteilGroesser", AuflistungenCGMS.GLUKOSEANTEILHOCHMGDL, AuflistungenCGMS.GLUKOSEANTEILHOCHMMOLL)]
            Hoch,
            [CGMSBeschriftung("wbTimeInRangeAnteil2", AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMMOLL, AuflistungenCGMS.GLUKOSEANTEILHOCHMGDL, AuflistungenCGMS.GLUKOSEANTEILHOCHMMOLL)]
            TimeInRange,
            [CGMSBeschriftung("wbGlukoseAnteilKleiner", AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMMOLL)]
            Niedrig,
            [CGMSBeschriftung("wbGlukoseAnteilNiedrigZwischenbereich", AuflistungenCGMS.GLUKOSEANTEILSEHRNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILSEHRNIEDRIGMMOLL, AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILNIEDRIGMMOLL)]
            NiedrigZwischenbereich,
            [CGMSBeschriftung("wbGlukoseAnteilKleiner", AuflistungenCGMS.GLUKOSEANTEILSEHRNIEDRIGMGDL, AuflistungenCGMS.GLUKOSEANTEILSEHRNIEDRIGMMOLL)]
            SehrNiedrig,
        }

        /// <summary>
        /// Keine is 0, so a default value selects neither Berechnung nor Leerung.
        /// </summary>
        public enum ArtBerechnung
        {
            Keine,
            Berechnung,
            Leerung,
        }
    }
}
