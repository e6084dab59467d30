/*
 * Describes one field of a form or letter: where its value comes from (block, class, method,
 * table, field name), plus the value, unit, reference range and percentile as strings. It extends
 * AuswahlOption and is serialized as "optionfelddefinition", with members ordered from 8 upward.
 * The anzeige* fields are not serialized; they hold the text a view shows and are combined by
 * holeAnzeigeWert. ladeFeldDefinitionen reads the definitions from an XML source, and
 * ladeWerteArztbrief sends them with patient and date data to a DBF function, then sets the labels
 * on every returned entry. Most setters raise no change notification.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [DataContractAttribute(Name = "optionfelddefinition", Namespace = "")]
    public class FeldDefinition : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        private int _blockId;
        private String _klasse;
        private String _methode;
        private String _tabelle;
        private String _feldname;
        private String _einheit="";
        private String _referenzbereich = "";
        private String _percentil = "";
        private String _wert = "";
        private String _datenPruefung;
        private String _methodeBeschriftung = "";
        private String _einheitFeld = "";
        /// <summary>
        /// The field itself carries the DataMember attribute at Order 20, so zaehler is serialized
        /// through this private field and the property below has no attribute.
        /// </summary>
        [DataMemberAttribute(Name = "zaehler", Order = 20)]
        private int _zaehler;

        /// <summary>
        /// Serialized only as a string through datumSrl.
        /// </summary>
        private Nullable<DateTime> _datum;

        private String _woerterbuchlang2;

        private Boolean _zwischenueberschrift;

        private String _felderLaborwerte;
        private String _bezeichnungLang2 = string.Empty;

        // Anzeigedaten in Sichten
        private String _anzeigeWert;
        private String _anzeigeEinheit;
        private String _anzeigeBeschriftung;
        private String _anzeigeReferenzBereich;
        private String _anzeigePercentil;
        private Boolean _feldLeer;
        private Boolean _darstellungFett = false;
        private Boolean _einheitNichtAnzeigen=false;

        [DataMemberAttribute(Name = "blockid", Order = 8)]
        public int blockId
        {
            get
            {
                return _blockId;
            }
            set
            {
                _blockId = value;
            }
        }

        [DataMemberAttribute(Name = "klasse", Order = 9)]
        public String klasse
        {
            get
            {
                return _klasse;
            }
            set
            {
                _klasse = value;
            }
        }

        [DataMemberAttribute(Name = "methode", Order = 10)]
        public String methode
        {
            get
            {
                return _methode;
            }
            set
            {
                _methode = value;
            }
        }

        [DataMemberAttribute(Name = "tabelle", Order = 11)]
        public String tabelle
        {
            get
            {
                return _tabelle;
            }
            set
            {
                _tabelle = value;
            }
        }

        [DataMemberAttribute(Name = "feldname", Order = 12)]
        public String feldname
        {
            get
            {
                return _feldname;
            }
            set
            {
                _feldname = value;
            }
        }

        [DataMemberAttribute(Name = "einheit", Order = 13)]
        public String einheit
        {
            get
            {
                return _einheit;
            }
            set
            {
                _einheit = value;
            }
        }

        [DataMemberAttribute(Name = "referenz", Order = 14)]
        public String referenzbereich
        {
            get
            {
                return _referenzbereich;
            }
            set
            {
                _referenzbereich = value;
            }
        }

        [DataMemberAttribute(Name = "percentil", Order = 15)]
        public String percentil
        {
            get
            {
                return _percentil;
            }
            set
            {
                _percentil = value;
            }
        }

        [DataMemberAttribute(Name = "wert", Order = 16)]
        [ZeichenkettenKonvertierung]
        public String wert
        {
            get
            {
                return _wert;
            }
            set
            {
                _wert = value;
            }
        }

        [DataMemberAttribute(Name = "datenpruefung", Order = 17)]
        public String datenPruefung
        {
            get
            {
                return _datenPruefung;
            }
            set
            {
                _datenPruefung = value;
            }
        }

        [DataMemberAttribute(Name = "methodebeschr", Order = 18)]
        public String methodeBeschriftung
        {
            get
            {
                return _methodeBeschriftung;
            }
            set
            {
                _methodeBeschriftung = value;
            }
        }

        [DataMemberAttribute(Name = "einheitfeld", Order = 19)]
        public String einheitFeld
        {
            get
            {
                return _einheitFeld;
            }
            set
            {
                _einheitFeld = value;
            }
        }

        public int zaehler
        {
            get
            {
                return _zaehler;
            }
            set
            {
                _zaehler = value;
            }
        }

        /// <summary>
        /// String form of datum for serialization; reading formats it and writing parses it back,
        /// both through Umrechner.
        /// </summary>
        [DataMemberAttribute(Name = "datum", Order = 21)]
        public String datumSrl
        {
            get
            {
                return Umrechner.holeDatum(datum);
            }
            set
            {
                datum = Umrechner.setzeDatum(value);
            }
        }

        public Nullable<DateTime> datum
        {
            get
            {
                return _datum;
            }
            set
            {
                _datum = value;
            }
        }

        /// <summary>
        /// Dictionary key of the second label; setzeBezeichnungen loads its text into
        /// bezeichnungLang2 when the key is not empty.
        /// </summary>
        [DataMemberAttribute(Name = "woerterbuchlang2", Order = 22)]
        [IstWoerterbucheintrag("bezeichnungLang2", 5)]
        public String woerterbuchlang2
        {
            get
            {
                return _woerterbuchlang2;
            }
            set
            {
                _woerterbuchlang2 = value;
            }
        }

        [DataMemberAttribute(Name = "zwischenueberschrift", Order = 23)]
        public Boolean Zwischenueberschrift
        {
            get
            {
                return _zwischenueberschrift;
            }
            set
            {
                _zwischenueberschrift = value;
            }
        }

        [DataMemberAttribute(Name = "laborfelder", Order = 24)]
        public String FelderLaborwerte
        {
            get
            {
                return _felderLaborwerte;
            }
            set
            {
                _felderLaborwerte = value;
            }
        }

        /// <summary>
        /// Not serialized and filled by setzeBezeichnungen. A null value is ignored and the old
        /// text kept, and this is the only property here that raises a change notification.
        /// </summary>
        public String bezeichnungLang2
        {
            get
            {
                return _bezeichnungLang2;
            }
            set
            {
                if (value != null)
                {
                    _bezeichnungLang2 = value;
                    HinweisEigenschaftGeaendert("bezeichnungLang2");
                }
            }
        }

        /// <summary>
        /// Filled from outside for display and read by holeAnzeigeWert; setting it raises no change
        /// notification, like the other anzeige* fields.
        /// </summary>
        public String anzeigeWert
        {
            get
            {
                return _anzeigeWert;
            }
            set
            {
                _anzeigeWert = value;
            }
        }

        public String anzeigeEinheit
        {
            get
            {
                return _anzeigeEinheit;
            }
            set
            {
                _anzeigeEinheit = value;
            }
        }

        public String anzeigeBeschriftung
        {
            get
            {
                return _anzeigeBeschriftung;
            }
            set
            {
                _anzeigeBeschriftung = value;
            }
        }

        public String anzeigeReferenzBereich
        {
            get
            {
                return _anzeigeReferenzBereich;
            }
            set
            {
                _anzeigeReferenzBereich = value;
            }
        }

        public String anzeigePercentil
        {
            get
            {
                return _anzeigePercentil;
            }
            set
            {
                _anzeigePercentil = value;
            }
        }

        public Boolean feldLeer
        {
            get
            {
                return _feldLeer;
            }
            set
            {
                _feldLeer = value;
            }
        }

        public Boolean darstellungFett
        {
            get
            {
                return _darstellungFett;
            }
            set
            {
                _darstellungFett = value;
            }
        }

        public Boolean EinheitNichtAnzeigen
        {
            get
            {
                return _einheitNichtAnzeigen;
            }
            set
            {
                _einheitNichtAnzeigen = value;
            }
        }

        /// <summary>
        /// A value of "_" gives an empty result. Otherwise unit, reference range and percentile are
        /// added only when they are not empty: wert "5.1", anzeigeEinheit "mmol/l",
        /// anzeigeReferenzBereich "3-6" and separator ", " give "5.1 mmol/l, 3-6". It uses the
        /// anzeige* fields, not einheit or referenzbereich.
        /// </summary>
        public String holeAnzeigeWert(String trennzeichenReferenzbereich)
        {
            if (wert == "_")
            {
                return "";
            }
            else
            {
                return wert + fuegeTextHinzu(anzeigeEinheit, " ") + fuegeTextHinzu(anzeigeReferenzBereich, trennzeichenReferenzbereich) + fuegeTextHinzu(anzeigePercentil, " ");
            }
        }

        /// <summary>
        /// Puts the separator before the text only when the text is not null or empty, so no lone
        /// separators appear.
        /// </summary>
        private String fuegeTextHinzu(String zeichenkette, String trennzeichen)
        {
            String result = "";
            if (!String.IsNullOrEmpty(zeichenkette))
            {
                result = trennzeichen + zeichenkette;
            }
            return result;
        }

        /// <summary>
        /// Reads woerterbuchLang from the base class, trims it, and matches either of two
        /// dictionary keys; null or empty gives false.
        /// </summary>
        public Boolean istUntersuchungsdatum()
        {
            if (string.IsNullOrEmpty(woerterbuchLang))
            {
                return false;
            }
            return ((woerterbuchLang.Trim().Equals("wbUntersuchungsdatum")) || (woerterbuchLang.Trim().Equals("wbZeitraum")));
        }

        public Boolean istEntlassdatum()
        {
            if (string.IsNullOrEmpty(woerterbuchLang))
            {
                return false;
            }
            return (woerterbuchLang.Trim().Equals("wbEntlassdatum"));
        }

        /// <summary>
        /// Sets the base labels first, then the second-language label. Without a woerterbuchlang2
        /// key, bezeichnungLang2 keeps its previous value.
        /// </summary>
        public override void setzeBezeichnungen()
        {
            base.setzeBezeichnungen();
            if (!string.IsNullOrEmpty(woerterbuchlang2))
            {
                bezeichnungLang2 = SprachDateien.ladeZeichenKetten(woerterbuchlang2);
            }
        }

        /// <summary>
        /// Hashes the complete label key, the value and the type name joined as one string, so two
        /// definitions with the same key and value give the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (bezeichnungKomplettSchluessel + wert + this.GetType()).GetHashCode();
        }

        /// <summary>
        /// Builds a DBF request for one patient from the admission date. The end date goes in as a
        /// German-formatted filter only when it is later than the admission date; otherwise
        /// datenFilter stays null. aggregiert is passed as the text "True" or "False".
        /// </summary>
        public static FeldDefinitionenListe ladeWerteArztbrief(String funktionLadeDaten,FeldDefinitionenListe listeDefinitionen, int patient, DateTime aufnahmedatum, DateTime terminBis, Boolean aggregiert)
        {
            String teminBisDeutsch = null;
            if (terminBis > aufnahmedatum)
            {
                teminBisDeutsch = Umrechner.holeDatumFormatDeutsch(terminBis);
            }

            DatenbehaelterDBF<FeldDefinitionenListe, FeldDefinition> datenbehaelter = new DatenbehaelterDBF<FeldDefinitionenListe, FeldDefinition>
            {
                patient = patient,
                xmlDatenVertrag = "optionfelddefinition",
                vfpFunktion = funktionLadeDaten,
                termin = aufnahmedatum,
                datenFilter = teminBisDeutsch,
                sonstige1 = aggregiert.ToString()
            };
            // The existing definitions are handed to the container together with the request.
            FeldDefinitionenListe listeWerte = datenbehaelter.ladeListe(listeDefinitionen);
            foreach (FeldDefinition feldWert in listeWerte)
            {
                // The loaded entries get their labels here, so callers receive them ready for
                // display.
                feldWert.setzeBezeichnungen();
            }
            return listeWerte;
        }

        /// <summary>
        /// Reads the definitions from the XML source "System.FeldDefinitionen"; no labels are set
        /// on the entries here.
        /// </summary>
        public static FeldDefinitionenListe ladeFeldDefinitionen()
        {
            DatenbehaelterBasis<FeldDefinitionenListe, FeldDefinition> datenbehaelter = new DatenbehaelterXml<FeldDefinitionenListe, FeldDefinition>()
            {
                xmlDatei = "System.FeldDefinitionen"
            };
            return datenbehaelter.ladeListe();
        }
    }
}
