/*
 * Describes a measurement unit by its display pattern, factor and offset. It loads units from XML
 * resources and converts values between units. Loading goes through DatenbehaelterXml, either as a
 * whole EinheitListe or as one record matched on speicherWert. holeOption always reads
 * Einheiten.Einheit_be, while ladeEinheiten and ladeEinheit take the resource path from the
 * caller. Conversion removes the source offset, divides by the source factor, multiplies by the
 * target factor and adds the target offset. rechneHbA1cUm wraps this with a positivity check and
 * rounding, and the null-tolerant helpers return 0 or an empty string when no unit is given.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten
{
    [DataContract(Name = "optionEinheit", Namespace = "")]
    public class Einheit : AuswahlOption
    {
        /// <summary>
        /// Display pattern such as 0.00. holeAnzahlNachkommastellen counts the characters after its
        /// first dot.
        /// </summary>
        private string _stellen;
        /// <summary>
        /// Scale relative to a common base: a value v in this unit corresponds to (v - offset) /
        /// faktor in that base. A factor of 0 makes rechneWertInAndereEinheitUm return 0.
        /// </summary>
        private double _faktor;
        private double _offset;

        public const string EINHEITGDL = "g/dl";
        public const string EINHEITGL = "g/l";
        public const string EINHEITMMOLL = "mmol/l";
        public const string EINHEITPROZENT = "%";
        public const string EINHEITLL = "l/l";

        [DataMember(Name = "stellen", Order = 1)]
        public string stellen
        {
            get => _stellen;
            set => _stellen = value;
        }

        [DataMember(Name = "faktor", Order = 2)]
        public double faktor
        {
            get => _faktor;
            set => _faktor = value;
        }

        [DataMember(Name = "offset", Order = 3)]
        public double offset
        {
            get => _offset;
            set => _offset = value;
        }

        public static EinheitListe ladeEinheiten(string xmlDateiPfad)
        {
            EinheitListe einheitListe = new DatenbehaelterXml<EinheitListe, Einheit>
            {
                xmlDatei = xmlDateiPfad
            }.ladeListe();
            return einheitListe;
        }

        public static Einheit ladeEinheit(string xmlDateiPfad, string wertSpeicherung)
        {
            Einheit einheit = new DatenbehaelterXml<EinheitListe, Einheit>
            {
                xmlDatei = xmlDateiPfad,
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return einheit;
        }

        public static Einheit holeOption(string wertSpeicherung)
        {
            Einheit einheit = new DatenbehaelterXml<EinheitListe, Einheit>
            {
                xmlDatei = "Einheiten.Einheit_be",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return einheit;
        }

        /// <summary>
        /// Returns an empty string for a null unit. Otherwise it returns stellen exactly as stored,
        /// which can itself be null.
        /// </summary>
        public static string holeStellen(Einheit einheit)
        {
            String strVal = string.Empty;

            if (einheit != null)
            {
                strVal = einheit.stellen;
            }

            return strVal;
        }

        /// <summary>
        /// Returns 0.0 for a null unit, the same value that rechneWertInAndereEinheitUm treats as
        /// not convertible.
        /// </summary>
        public static double holeFaktor(Einheit einheit)
        {
            double doubleVal = 0.0;

            if (einheit != null)
            {
                doubleVal = einheit.faktor;
            }

            return doubleVal;
        }

        /// <summary>
        /// Counts the digits after the first dot in stellen: 0.00 gives 2, and 0 gives 0. A pattern
        /// that starts with a dot also gives 0, because only a dot at a position greater than 0
        /// counts.
        /// </summary>
        public static int holeAnzahlNachkommastellen(Einheit einheit)
        {
            int intVal = 0;

            if (einheit == null)
            {
                return intVal;
            }


            string strVal = holeStellen(einheit);

            int p = strVal.IndexOf(".");
            if (p > 0)
            {
                // Takes the substring from just after the dot to the end. For 0.000, p is 1, so
                // the length is 5 - 1 - 1 = 3.
                intVal = strVal.Substring(p + 1, strVal.Length - p - 1).Length;
            }

            return intVal;
        }

        /// <summary>
        /// Returns 0.0 when either unit is null or has factor 0, so callers cannot tell that case
        /// from a real result of zero. Example: value 9, source faktor 2 and offset 1, target
        /// faktor 5 and offset 3 gives (9 - 1) / 2 * 5 + 3 = 23.
        /// </summary>
        public static double rechneWertInAndereEinheitUm(double quellwert, Einheit einheitBisher, Einheit einheitNeu)
        {
            double zielwert = 0.0;
            String einheitBisherKz = holeAuswahlSpeicherWert(einheitBisher);
            String einheitNeuKz = holeAuswahlSpeicherWert(einheitNeu);

            double faktorBisher = 0, offsetBisher = 0;
            double faktorNeu = 0, offsetNeu = 0;

            if (einheitBisher != null)
            {
                faktorBisher = einheitBisher.faktor;
                offsetBisher = einheitBisher.offset;
            }

            if (einheitNeu != null)
            {
                faktorNeu = einheitNeu.faktor;
                offsetNeu = einheitNeu.offset;
            }

            if (faktorBisher != 0 && faktorNeu != 0)
            {
                quellwert = quellwert - offsetBisher;               /*1. Offset abziehen*/

                // This is exact double equality. When it holds, only the offsets are applied, so
                // two units with equal factors but different offsets still shift the value.
                if (faktorBisher == faktorNeu)
                {
                    zielwert = quellwert;                            /*Falls beide Einheiten mit identischem Umrechnungsfaktor, dann Faktormultiplikation überspringen, damit keine Rundungsunterschiede bei identischen Einheiten zustande kommen*/
                }
                else
                {
                    zielwert = (quellwert / faktorBisher) * faktorNeu;  /*2. Umrechnungsfaktor: bei Voreinheit herunterteilen, bei Nacheinheit hochmutliplizieren*/
                }

                zielwert = zielwert + offsetNeu;                 /*3. Offset bei Nacheinheit drauf rechnen*/
            }

            return zielwert;
        }

        /// <summary>
        /// Inputs of zero or below return 0.0 without conversion. Other results are rounded to two
        /// decimals with Math.Round's default to-even midpoint rule, so a converted 48.4567 becomes
        /// 48.46.
        /// </summary>
        public static double rechneHbA1cUm(double hbA1c, Einheit einheitHbA1cBisher, Einheit einheitUmgerechnet)
        {
            double zielwert = 0.0;

            if (hbA1c > 0)
            {
                zielwert = Math.Round(rechneWertInAndereEinheitUm(hbA1c, einheitHbA1cBisher, einheitUmgerechnet), 2);
            }

            return zielwert;
        }
    }

    [CollectionDataContract(Name = "optionenEinheit", Namespace = "")]
    public class EinheitListe : List<Einheit>
    {
        /// <summary>
        /// Returns the first entry whose speicherWert equals the argument, or null when nothing
        /// matches or the list is empty.
        /// </summary>
        public Einheit HoleEinheit(String speicherwert)
        {
            var erg =
            from x in this
            where x.speicherWert == speicherwert
            select x;

            return erg.FirstOrDefault();
        }
    }
}
