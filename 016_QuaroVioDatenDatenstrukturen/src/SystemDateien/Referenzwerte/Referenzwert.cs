/*
 * Holds growth reference rows and turns a measurement into a standard deviation score. Each row
 * has a characteristic, a sex, an age range in days, a height range, percentile values and the L,
 * M and S parameters. ladeListe picks a reference resource from the configured SDS table and loads
 * it through DatenbehaelterXml. The list methods first narrow the rows to one characteristic and
 * sex, sorted by alterBis. They then choose a single row by half-open age or height ranges,
 * falling back to the first or last row, and apply an LMS or mean/SD formula to it.
 */
#region NameSpaceReferences

using System.Runtime.Serialization;
using System.Collections.Generic;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Ausnahmen;
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Linq;

#endregion

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte
{
    [DataContract(Name = "option", Namespace = "")]
    public class Referenzwert : AuswahlOption
    {
        #region private Membervariablen

        /// <summary>
        /// Backing fields for the serialized properties. The age bounds are in days: they are
        /// compared with alterTage, and ladePercentile converts years to days with 365.25.
        /// </summary>
        private string _merkmal;
        private string _geschlecht;
        private double _alterVon;
        private double _alterBis;
        private double _grosVon;
        private double _grosBis;
        private double _p3;
        private double _p10;
        private double _p25;
        private double _m;
        private double _p75;
        private double _p90;
        private double _p95;
        private double _p97;
        private double _p99;
        private double _l;
        private double _s;

        #endregion

        /// <summary>
        /// Merkmal value for height rows; the list filter compares merkmal case-insensitively.
        /// </summary>
        public const string MERKMALSDSGROESSE = "GROESSE";

        /// <summary>
        /// DataContractSerializer maps each property to the XML element named here and expects the
        /// elements in the given Order, so a file must list them in this sequence.
        /// </summary>
        [DataMember(Name = "merkmal", Order = 1)]
        public string merkmal
        {
            get => _merkmal;
            set => _merkmal = value;
        }

        [DataMember(Name = "sex", Order = 2)]
        public string geschlecht
        {
            get => _geschlecht;
            set => _geschlecht = value;
        }

        [DataMember(Name = "alter_von", Order = 3)]
        public double alterVon
        {
            get => _alterVon;
            set => _alterVon = value;
        }

        [DataMember(Name = "alter_bis", Order = 4)]
        public double alterBis
        {
            get => _alterBis;
            set => _alterBis = value;
        }

        [DataMember(Name = "gros_von", Order = 5)]
        public double grosVon
        {
            get => _grosVon;
            set => _grosVon = value;
        }
        [DataMember(Name = "gros_bis", Order = 6)]
        public double grosBis
        {
            get => _grosBis;
            set => _grosBis = value;
        }

        [DataMember(Name = "p3", Order = 7)]
        public double p3
        {
            get => _p3;
            set => _p3 = value;
        }

        [DataMember(Name = "p10", Order = 8)]
        public double p10
        {
            get => _p10;
            set => _p10 = value;
        }

        [DataMember(Name = "p25", Order = 9)]
        public double p25
        {
            get => _p25;
            set => _p25 = value;
        }

        /// <summary>
        /// m, l and s act as M, L and S in the LMS formulas below; the DeMan score uses m and s as
        /// mean and standard deviation.
        /// </summary>
        [DataMember(Name = "m", Order = 10)]
        public double m
        {
            get => _m;
            set => _m = value;
        }

        [DataMember(Name = "p75", Order = 11)]
        public double p75
        {
            get => _p75;
            set => _p75 = value;
        }

        [DataMember(Name = "p90", Order = 12)]
        public double p90
        {
            get => _p90;
            set => _p90 = value;
        }

        [DataMember(Name = "p95", Order = 13)]
        public double p95
        {
            get => _p95;
            set => _p95 = value;
        }

        [DataMember(Name = "p97", Order = 14)]
        public double p97
        {
            get => _p97;
            set => _p97 = value;
        }

        [DataMember(Name = "p99", Order = 15)]
        public double p99
        {
            get => _p99;
            set => _p99 = value;
        }

        [DataMember(Name = "l", Order = 16)]
        public double l
        {
            get => _l;
            set => _l = value;
        }

        [DataMember(Name = "s", Order = 17)]
        public double s
        {
            get => _s;
            set => _s = value;
        }

        /// <summary>
        /// Returns the LMS score ((wert/m)^l - 1)/(l*s), or null for a zero measurement or when l
        /// or s is zero. Example: m 100, l 1, s 0.1 and wert 110 give (1.1 - 1)/0.1 = 1.0.
        /// </summary>
        public double? BerechneSDS(double wert)
        {
            if (wert == 0)
                return null;

            if (this.l != 0 && this.s != 0)
                return (Math.Pow(wert / this.m, this.l) - 1) / (this.l * this.s);
            else
                return null;
        }

        /// <summary>
        /// Like BerechneSDS, except that when l is zero it uses the limit form ln(wert/m)/s instead
        /// of returning null. With l nonzero and s zero it still returns null. Example: l 0, s 0.1
        /// and wert/m 1.1 give ln 1.1 / 0.1 ≈ 0.95.
        /// </summary>
        public double? BerechneSDSKiGGS(double wert)
        {
            if (wert == 0)
                return null;

            if (this.l != 0)
            {
                if (this.s != 0)
                {
                    return (Math.Pow(wert / this.m, this.l) - 1) / (this.l * this.s);
                }
            }
            else
            {
                return (1 / this.s) * Math.Log(wert / this.m);
            }

            return null;
        }


        public static ReferenzwertListe ladeListe()
        {
            ReferenzwertListe referenzw = null;            
            referenzw = ladeListe( holeXMLDatei());
            return referenzw;
        }

        /// <summary>
        /// Stores the resource name in XMLReferenzwert, which berechneSDS later checks to choose
        /// the KiGGS formula. A null load result is returned without setting it.
        /// </summary>
        public static ReferenzwertListe ladeListe(string xmlDateiname)
        {
            ReferenzwertListe referenzw = null;

            var datenbehaelter = new DatenbehaelterXml<ReferenzwertListe, Referenzwert>
            {
                xmlDatei = xmlDateiname
            };
            referenzw = datenbehaelter.ladeListe();


            if (referenzw != null)
                referenzw.XMLReferenzwert = xmlDateiname;

            return referenzw;
        }

        /// <summary>
        /// Maps the configured SDS table, shortened by holeAuswahlOptionKurz, to a reference
        /// resource name; for example system/sds/who.dbf yields Referenzwerte.who. Any value not
        /// listed falls back to Referenzwerte.kiggs.
        /// </summary>
        public static string holeXMLDatei()
        {
            string heapDatei = "";

            switch (holeAuswahlOptionKurz(Diction.ladeDaten(false).sdsTabelle))
            {
                case "system/sds/prader.dbf":
                    heapDatei = "Referenzwerte.prader";
                    break;
                case "system/sds/reinken.dbf":
                    heapDatei = "Referenzwerte.reinken";
                    break;
                case "system/sds/kromeyer18.dbf":
                    heapDatei = "Referenzwerte.kromeyer18";
                    break;
                case "system/sds/kromeyer.dbf":
                    heapDatei = "Referenzwerte.kromeyer";
                    break;
                case "system/sds/kiggs.dbf":
                    heapDatei = "Referenzwerte.kiggs";
                    break;
                case "system/sds/who.dbf":
                    heapDatei = "Referenzwerte.who";
                    break;
                default:
                    heapDatei = "Referenzwerte.kiggs";
                    break;
            }

            return heapDatei;

        }




}

    /// <summary>
    /// Collection of reference rows serialized as the optionen element. Every lookup works on a
    /// filtered copy and never reorders or changes the list itself.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class ReferenzwertListe : List<Referenzwert>
    {

        private string _xmlReferenzwert;

        /// <summary>
        /// Resource name the list was loaded from. It is used to choose the SDS formula and is
        /// passed into ReferenzListeAusnahme.
        /// </summary>
        public string XMLReferenzwert
        {
            get => _xmlReferenzwert;
            set => _xmlReferenzwert = value;
        }

        /// <summary>
        /// Returns p95 of the row matching age and, when groesse is positive, height. If no rows
        /// exist for merkmal and geschlecht, the exception text goes to debug output and 0 is
        /// returned.
        /// </summary>
        public double ladePercentilAlterGroesse(string merkmal, string geschlecht, double alterTage, double groesse)
        {
            double rueckgabe = 0;
            try
            {
                Referenzwert dsref = LadeReferenzwertGroesseAlter(merkmal, geschlecht, alterTage, groesse);
                if (dsref != null)
                    rueckgabe = dsref.p95;
            }
            catch (ReferenzListeAusnahme ausn)
            {
                Testausgabe.schreibeZeileDebug(ausn.Message);
            }
            return rueckgabe;
        }

        /// <summary>
        /// Throws ReferenzListeAusnahme when no row has this merkmal and geschlecht; otherwise the
        /// helpers fall back to the first or last row rather than to null.
        /// </summary>
        public Referenzwert LadeReferenzwertGroesseAlter(string merkmal, string geschlecht, double alterTage, double groesse)
        {
            List<Referenzwert> liste = filtereListeMerkmalGeschlecht(merkmal, geschlecht);

            Func<Referenzwert, bool> predictor;

            if (liste.Count == 0)                                  //keine Werte gefunden
                throw new ReferenzListeAusnahme(merkmal, geschlecht, XMLReferenzwert);

            // Ranges are half-open: a row covers alterVon <= age < alterBis, and likewise for
            // height. A height of 0 or less drops the height test.
            if (groesse > 0)
                predictor = x => (x.alterVon <= alterTage) && (x.alterBis > alterTage) && (x.grosVon <= groesse) && (x.grosBis > groesse);
            else
                predictor = x => (x.alterVon <= alterTage) && (x.alterBis > alterTage);

            return ermittleReferenzwertAlter(liste, predictor, alterTage);
        }

        /// <summary>
        /// Needs a non-empty list sorted by alterBis. Ages below the first row's upper bound,
        /// including negative ages, get the first row, unless exactly one row matches the
        /// predictor (for example the height band), which is then used.
        /// </summary>
        private Referenzwert ermittleReferenzwertAlter(List<Referenzwert> listeNurMerkmalGeschlecht, Func<Referenzwert, bool> predictor, double alterTage)
        {
            if (alterTage < listeNurMerkmalGeschlecht[0].alterBis && listeNurMerkmalGeschlecht.Count(predictor) != 1)
                return listeNurMerkmalGeschlecht[0];

            // Otherwise the single predictor match is used, or the last row when none or several
            // match. For example, an age beyond every alterBis yields the row with the highest
            // alterBis.
            return ermittleReferenzwert(listeNurMerkmalGeschlecht, predictor);
        }

        /// <summary>
        /// Sorts a copy by grosBis and returns the row with the lowest upper height bound when
        /// groesse lies below that bound. Otherwise it picks by predictor, and the fallback then
        /// comes from the age-sorted input list.
        /// </summary>
        private Referenzwert ermittleReferenzwertGroesse(List<Referenzwert> listeNurMerkmalGeschlecht, Func<Referenzwert, bool> predictor, double groesse)
        {
            List<Referenzwert> nachGroesse = listeNurMerkmalGeschlecht.OrderBy(x => x.grosBis).ToList();
            if (groesse < nachGroesse[0].grosBis)
                return nachGroesse[0];

            return ermittleReferenzwert(listeNurMerkmalGeschlecht, predictor);
        }

        /// <summary>
        /// Returns the only row matching the predictor; with zero or several matches it returns the
        /// input's last row. For lists from filtereListeMerkmalGeschlecht that last row has the
        /// highest alterBis.
        /// </summary>
        private Referenzwert ermittleReferenzwert(List<Referenzwert> listeNurMerkmalGeschlecht, Func<Referenzwert, bool> predictor)
        {
            List<Referenzwert> liste = listeNurMerkmalGeschlecht.Where(predictor).ToList();

            if (liste.Count == 1)
                return liste[0];

            return listeNurMerkmalGeschlecht[listeNurMerkmalGeschlecht.Count - 1];
        }

        /// <summary>
        /// Chooses the row by age only, throwing ReferenzListeAusnahme when no rows exist. It
        /// returns null for a zero measurement or for parameters the formula rejects.
        /// </summary>
        public double? ladeSDS(string merkmal, string geschlecht, double alterTage, double messwert)
        {
            List<Referenzwert> liste = filtereListeMerkmalGeschlecht(merkmal, geschlecht);

            if (liste.Count == 0)                                  //keine Werte gefunden
                throw new ReferenzListeAusnahme(merkmal, geschlecht, XMLReferenzwert);

            Func<Referenzwert, bool> predictor = x => (x.alterVon <= alterTage) && (x.alterBis > alterTage);
            Referenzwert referenz = ermittleReferenzwertAlter(liste, predictor, alterTage);

            return berechneSDS(referenz, messwert);
        }

        /// <summary>
        /// Chooses the row by height or by age from wertPruefung, depending on artPruefung, and
        /// returns (wertMessung - m)/s; any other artPruefung value returns null. Needs at least
        /// one row for merkmal and geschlecht, since the helpers index the first row.
        /// </summary>
        public double? LadeSDSDeMan(string merkmal, string geschlecht, double wertMessung, double wertPruefung, AuflistungenReferenzwerte.pruefungDemans artPruefung)
        {
            double? rueckgabe = null;
            Referenzwert referenz = null;

            List<Referenzwert> liste = filtereListeMerkmalGeschlecht(merkmal, geschlecht);

            switch (artPruefung)
            {
                case AuflistungenReferenzwerte.pruefungDemans.groesse:
                    Func<Referenzwert, bool> predictor = x => (x.grosVon <= wertPruefung) && (x.grosBis > wertPruefung);
                    referenz = ermittleReferenzwertGroesse(liste,predictor, wertPruefung);
                    break;

                case AuflistungenReferenzwerte.pruefungDemans.alter:
                    Func<Referenzwert, bool> predictor2 = x => (x.alterVon <= wertPruefung) && (x.alterBis > wertPruefung);
                    referenz = ermittleReferenzwertAlter(liste, predictor2, wertPruefung);
                    break;
            }


            if (referenz != null)
            {
                rueckgabe = berechneSDSDemans(referenz, wertMessung);
            }

            return rueckgabe;
        }

        /// <summary>
        /// Plain mean/SD score without the LMS power; e.g. m 100, s 5 and wert 110 give 2.
        /// </summary>
        private double berechneSDSDemans(Referenzwert referenz, double wert)
        {
            return (wert - referenz.m) / referenz.s;
        }

        /// <summary>
        /// Only a list loaded from Referenzwerte.kiggs uses the KiGGS variant with its log form for
        /// l equal to zero.
        /// </summary>
        private double? berechneSDS(Referenzwert referenz, double wert)
        {
            if (referenz != null)
            {
                if (XMLReferenzwert == "Referenzwerte.kiggs")
                {
                    return referenz.BerechneSDSKiGGS(wert);
                }
                else
                {
                    return referenz.BerechneSDS(wert);
                }
            }
            return null;
        }

        /// <summary>
        /// Converts the year bounds to days and keeps rows whose alterVon lies inclusively within
        /// them, in alterBis order. For example, 2 to 5 years keeps alterVon from 730.5 to 1826.25
        /// days. The new list has no XMLReferenzwert set.
        /// </summary>
        public ReferenzwertListe ladePercentile(string merkmal, string geschlecht, double startwert, double endwert)
        {
            startwert *= 365.25;
            endwert *= 365.25;

            List<Referenzwert> liste = filtereListeMerkmalGeschlecht(merkmal, geschlecht).Where(x => (x.alterVon >= startwert && x.alterVon <= endwert)).ToList();

            ReferenzwertListe rueckgabe = new ReferenzwertListe();
            rueckgabe.AddRange(liste);

            return rueckgabe;
        }

        /// <summary>
        /// Arguments and every row need non-null merkmal and geschlecht for the lowercase
        /// comparison. The ascending alterBis sort lets the helpers treat index 0 as the youngest
        /// band and the last index as the oldest.
        /// </summary>
        private List<Referenzwert> filtereListeMerkmalGeschlecht(string merkmal, string geschlecht)
        {
            List<Referenzwert> liste = this.Where(x => x.merkmal.ToLower() == merkmal.ToLower() && x.geschlecht.ToLower() == geschlecht.ToLower()).ToList();

            liste.Sort((a, b) => a.alterBis.CompareTo(b.alterBis));

            return liste;
        }
    }
}
