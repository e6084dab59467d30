/*
 * One graphic parameter read from "Grafiken.GrafikParameter": field and table names, weighting,
 * graph type, reference, percentile, upper and lower range fields, condition and further field
 * names. The grouping is stored as a numeric id and resolved on load into a
 * GrafikParaemterKategorie through that class's holeOption, and both label properties take their
 * text from that category. Every setter except gruppierungID's calls HinweisEigenschaftGeaendert
 * with its property name.
 */
using System;
using System.Runtime.Serialization;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenGrafiken;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken {
    [DataContractAttribute (Name = "optionGrafikParameter", Namespace = "")]
    public class GrafikParameterXML : AuswahlOptionEinheit {

        /// <summary>
        /// The xml holds only this id: the getter turns the category's speicherWert into a number,
        /// and the setter looks the category up, so id 3 leads to holeOption("3").
        /// </summary>
        [DataMemberAttribute (Name = "idgruppierung", Order = 1)]
        public int gruppierungID {
            get { return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch (this.gruppierung); }
            // Writing the backing field directly means loading sets gruppierung without a change
            // notice, and each assignment opens the category xml.
            set { _gruppierung = GrafikParaemterKategorie.holeOption (value.ToString ()); }
        }

        private GrafikParaemterKategorie _gruppierung;
        /// <summary>
        /// This is not a data member and is persisted only through gruppierungID.
        /// </summary>
        public GrafikParaemterKategorie gruppierung {
            get { return _gruppierung; }
            set {
                _gruppierung = value;
                HinweisEigenschaftGeaendert (nameof (this.gruppierung));
            }
        }

        private String _feldname;
        /// <summary>
        /// Order values 1 to 15 fix the sequence in which DataContractSerializer expects these
        /// elements in each "optionGrafikParameter" entry.
        /// </summary>
        [DataMemberAttribute (Name = "feldname", Order = 2)]
        public String feldname {
            get { return _feldname; }
            set {
                _feldname = value;
                HinweisEigenschaftGeaendert (nameof (this.feldname));
            }
        }

        private String _tabelle;
        [DataMemberAttribute (Name = "tabelle", Order = 3)]
        public String tabelle {
            get { return _tabelle; }
            set {
                _tabelle = value;
                HinweisEigenschaftGeaendert (nameof (this.tabelle));
            }
        }

        private int _gewichtung;
        [DataMemberAttribute (Name = "gewichtung", Order = 4)]
        public int gewichtung {
            get { return _gewichtung; }
            set {
                _gewichtung = value;
                HinweisEigenschaftGeaendert (nameof (this.gewichtung));
            }
        }

        private GrafikTyp _grafikTyp;
        [DataMemberAttribute (Name = "grafiktyp", Order = 5)]
        public GrafikTyp grafikTyp {
            get { return _grafikTyp; }
            set {
                _grafikTyp = value;
                HinweisEigenschaftGeaendert (nameof (this.grafikTyp));
            }
        }

        private String _referenzWert;
        [DataMemberAttribute (Name = "referenz", Order = 6)]
        public String referenzWert {
            get { return _referenzWert; }
            set {
                _referenzWert = value;
                HinweisEigenschaftGeaendert (nameof (this.referenzWert));
            }
        }

        private string _percentil;
        [DataMemberAttribute (Name = "percentil", Order = 7)]
        public String percentil {
            get { return _percentil; }
            set {
                _percentil = value;
                HinweisEigenschaftGeaendert (nameof (this.percentil));
            }
        }

        private String _finanzObenFeld;
        [DataMemberAttribute (Name = "finanzoben", Order = 8)]
        public String finanzObenFeld {
            get { return _finanzObenFeld; }
            set {
                _finanzObenFeld = value;
                HinweisEigenschaftGeaendert (nameof (this.finanzObenFeld));
            }
        }

        private String _finanzUntenFeld;
        [DataMemberAttribute (Name = "finanzunten", Order = 9)]
        public String finanzUntenFeld {
            get { return _finanzUntenFeld; }
            set {
                _finanzUntenFeld = value;
                HinweisEigenschaftGeaendert (nameof (this.finanzUntenFeld));
            }
        }

        private String _pathologisch;
        [DataMemberAttribute (Name = "pathologisch", Order = 10)]
        public String pathologisch {
            get { return _pathologisch; }
            set {
                _pathologisch = value;
                HinweisEigenschaftGeaendert (nameof (this.pathologisch));
            }
        }

        /// <summary>
        /// The type differs from gruppierung's GrafikParaemterKategorie, and it is serialized
        /// directly rather than through an id lookup.
        /// </summary>
        private GrafikParameterKategorie _kategorie;
        [DataMemberAttribute (Name = "kategorie", Order = 11)]
        public GrafikParameterKategorie kategorie {
            get { return _kategorie; }
            set {
                _kategorie = value;
                HinweisEigenschaftGeaendert (nameof (this.kategorie));
            }
        }

        private String _bedingung;
        [DataMemberAttribute (Name = "bedingung", Order = 12)]
        public String bedingung {
            get {
                return _bedingung;
            }
            set {
                _bedingung = value;
                HinweisEigenschaftGeaendert (nameof (this.bedingung));
            }
        }

        private String _patfeld;
        [DataMemberAttribute (Name = "patfeld", Order = 13)]
        public String patfeld {
            get {
                return _patfeld;
            }
            set {
                _patfeld = value;
                HinweisEigenschaftGeaendert (nameof (this.patfeld));
            }
        }

        private String _datfeld;
        [DataMemberAttribute (Name = "datfeld", Order = 14)]
        public String datfeld {
            get {
                return _datfeld;
            }
            set {
                _datfeld = value;
                HinweisEigenschaftGeaendert (nameof (this.datfeld));
            }
        }

        private String _zusatfeld;
        [DataMemberAttribute (Name = "zusfeld", Order = 15)]
        public String zusatfeld {
            get {
                return _zusatfeld;
            }
            set {
                _zusatfeld = value;
                HinweisEigenschaftGeaendert (nameof (this.zusatfeld));
            }
        }

        /// <summary>
        /// The category's long label is read from gruppierung each time the property is read.
        /// </summary>
        [KopierenNichtErlaubtAttribute]
        public String bezGruppe {
            get { return AuswahlOption.holeAuswahlOptionLang (gruppierung); }
        }


        [KopierenNichtErlaubtAttribute]
        public String bezKategorieBezeichnungLang {
            // The two parts are joined without a separator, so category label "A" and
            // bezeichnungLang "B" give "AB".
            get { return AuswahlOption.holeAuswahlOptionLang (gruppierung) + this.bezeichnungLang; }
        }

        /// <summary>
        /// Each call deserializes the whole file again, including one category lookup per entry
        /// through gruppierungID.
        /// </summary>
        public static GrafikParameterXMLListe ladeListe () {
            return new DatenbehaelterXml<GrafikParameterXMLListe, GrafikParameterXML> { xmlDatei = "Grafiken.GrafikParameter" }.ladeListe ();
        }

        /// <summary>
        /// This looks the parameter up by schluessel, unlike the category lookup behind
        /// gruppierungID, which matches speicherWert.
        /// </summary>
        public static GrafikParameterXML holeOption (int schluessel) {
            return new DatenbehaelterXml<GrafikParameterXMLListe, GrafikParameterXML> { xmlDatei = "Grafiken.GrafikParameter", predictorElement = x => x.schluessel == schluessel }.ladeDatensatz ();
        }
    }
}
