/*
 * Holds a postal code with x and y coordinates, read from a DBF table whose name comes from a
 * language resource. The code is stored inverted as FAKTORUMRECHNUNG minus the code, and the
 * setter derives the numeric and display forms from it. LadePostleitzahlen loads the whole table
 * and, for Germany, left-pads each display form with zeros to five digits.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenzugriff;
using System.Runtime.Serialization;
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [DataContractAttribute(Name = "vfpplz", Namespace = "")]
    public class Postleitzahl : Allgemein.BasisKlassen.BasisDaten
    {

        private int _postleitzahlInvers;
        private double _xKoordinate;
        private double _yKoordinate;
        private string _postleitzahlAnzeige;
        private int _postleitzahlNumerisch;

        public const int FAKTORUMRECHNUNG = 100000;
        public const string BEZEICHNUNGXMLALIAS = "vfpplz";

        [DataMemberAttribute(Name = "plz")]
        public int PostleitzahlInvers
        {
            get
            {
                return this._postleitzahlInvers;
            }
            // Private, so only deserialization sets it; each set recomputes both derived fields.
            // For example, stored 98933 gives 100000 - 98933 = 1067, shown as "1067".
            private set
            {
                this._postleitzahlInvers = value;
                this._postleitzahlNumerisch = Postleitzahl.FAKTORUMRECHNUNG - value;
                this._postleitzahlAnzeige = this._postleitzahlNumerisch.ToString();
            }
        }

        [DataMemberAttribute(Name = "x")]
        public double XKoordinate
        {
            get
            {
                return _xKoordinate;
            }
            set
            {
                _xKoordinate = value;
            }
        }

        [DataMemberAttribute(Name = "y")]
        public double YKoordinate
        {
            get
            {
                return _yKoordinate;
            }
            set
            {
                _yKoordinate = value;
            }
        }

        /// <summary>
        /// Read-only; it can differ from the numeric form only by the zero padding added in
        /// LadePostleitzahlen.
        /// </summary>
        public string PostleitzahlAnzeige
        {
            get
            {
                return _postleitzahlAnzeige;
            }
        }

        public int PostleitzahlNumerisch
        {
            get
            {
                return _postleitzahlNumerisch;
            }
        }

        public static PostleitzahlenListe LadePostleitzahlen(Land land)
        {
            PostleitzahlenListe liste = new DatenbehaelterDBF<PostleitzahlenListe, Postleitzahl>
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = Postleitzahl.BEZEICHNUNGXMLALIAS,
                tabelle = SprachDateien.ladeZeichenKetten("tblSystemPostleitzahlen")
            }.ladeListe();
            if (liste != null && Land.IstDeutschland(land))
            {
                foreach (Postleitzahl epostleitzahl in liste)
                {
                    // Writes the field directly because the property has no setter; "1067" becomes
                    // "01067", and the numeric value stays 1067.
                    while (epostleitzahl.PostleitzahlAnzeige.Length < 5)
                    {
                        epostleitzahl._postleitzahlAnzeige = "0" + epostleitzahl._postleitzahlAnzeige;
                    }
                }
            }
            return liste;
        }
    }
}
