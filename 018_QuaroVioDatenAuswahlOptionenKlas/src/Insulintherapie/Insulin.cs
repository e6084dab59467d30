/*
 * Loads insulin preparations and insulin kinds from the XML resources "Insulintherapie.Insulin"
 * and "Insulintherapie.InsulinArt" through DatenbehaelterXml, filtering by group, key, stored
 * value or display mode. Insulin supplies group-filtered, sorted lists and single lookups by key.
 * InsulinArt.ladeListe can attach a preparation list to each kind through
 * Insulinpraeparat.ladeListe, keyed by the kind's schluessel. InsulinArtListe then counts and
 * collects the selected preparations across those attached lists, so such a list must first be
 * loaded with ladePraeparate set to true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Media;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie
{
    [DataContract(Name = "optionInsulin", Namespace = "")]
    public class Insulin : AuswahlOption
    {
        /// <summary>
        /// Backing fields for the serialized members; only bezeichnungLang and DPVFeld raise change
        /// notifications when set.
        /// </summary>
        private string _handelsnameWoerterbuch;

        private string _handelsname;
        private int _altanteil;
        private string _hersteller;
        private string _gruppe;
        private string _farbcodeRGB;
        private AuflistungenInsulinTherapie.insulinpraeparatGruppierung _insulinGruppe;
        private int _schluesselInsulin;

        private string _speicherwertInsulinkategorieKlar;
        private string _speicherwertInsulinkategorieVerzoegert;
        private string _speicherwertInsulinkategorieWocheninsulin;
        private string _dpvfeld;
        
        /// <summary>
        /// The new modifier hides the inherited property to give it the serialized name "bezlang"
        /// and a change notification. Storage stays in the base property, so both views share one
        /// value, but a write through an AuswahlOption reference skips this setter.
        /// </summary>
        [DataMember(Name = "bezlang", Order = 1)]
        public new string bezeichnungLang
        {
            get => base.bezeichnungLang;
            set
            {
                base.bezeichnungLang = value;
                HinweisEigenschaftGeaendert(nameof(bezeichnungLang));
            }
        }

        [DataMember(Name = "woerterbuchhandelsnam", Order = 2)]
        [IstWoerterbucheintragAttribute("handelsname", 3)]
        public string handelsnameWoerterbuch
        {
            get => _handelsnameWoerterbuch;
            set => _handelsnameWoerterbuch = value;
        }

        [DataMember(Name = "handelsnam", Order = 3)]
        public string handelsname
        {
            get => _handelsname;
            set => _handelsname = value;
        }

        [DataMember(Name = "altanteil", Order = 4)]
        public int altanteil
        {
            get => _altanteil;
            set => _altanteil = value;
        }

        [DataMember(Name = "hersteller", Order = 5)]
        public string hersteller
        {
            get => _hersteller;
            set => _hersteller = value;
        }

        [DataMember(Name = "gruppe", Order = 6)]
        public string gruppe
        {
            get => _gruppe;
            set => _gruppe = value;
        }

        [DataMember(Name = "farbcode", Order = 7)]
        public string farbcodeRGB
        {
            get => _farbcodeRGB;
            set => _farbcodeRGB = value;
        }

        /// <summary>
        /// Nothing is cached: each read parses farbcodeRGB again and returns a new brush.
        /// </summary>
        public Brush farbcode
        {
            get => holeFarbcode();
        }
        
        /// <summary>
        /// An empty farbcodeRGB gives a transparent brush. Any other text must hold at least three
        /// comma-separated decimal byte values, and extra parts are ignored. For example,
        /// "255,128,0" becomes Color.FromRgb(255, 128, 0).
        /// </summary>
        private Brush holeFarbcode()
        {
            Brush ergebnis = Brushes.Transparent;
            if (farbcodeRGB == "") { return ergebnis; }

            string[] farbcodeTeile = farbcodeRGB.Split(',');

            return new SolidColorBrush(Color.FromRgb(byte.Parse(farbcodeTeile[0]), byte.Parse(farbcodeTeile[1]), byte.Parse(farbcodeTeile[2])));
        }

        /// <summary>
        /// insulinGruppe is the field LadeInsuline filters on, and it is the first sort key,
        /// ordered by the enum's underlying values.
        /// </summary>
        [DataMember(Name = "gruppe_rei", Order = 8)]
        public AuflistungenInsulinTherapie.insulinpraeparatGruppierung insulinGruppe
        {
            get => _insulinGruppe;
            set => _insulinGruppe = value;
        }

        /// <summary>
        /// schluesselInsulin is the key that LadeInsuline checks against 0. holeInsulin and
        /// holeOption instead match the inherited schluessel.
        /// </summary>
        [DataMember(Name = "key", Order = 9)]
        public int schluesselInsulin
        {
            get => _schluesselInsulin;
            set => _schluesselInsulin = value;
        }
        
        [DataMember(Name = "speicherwertInsulinkategorieKlar", Order = 10)]
        public string SpeicherwertInsulinkategorieKlar
        {
            get => _speicherwertInsulinkategorieKlar;
            set => _speicherwertInsulinkategorieKlar = value;
        }

        [DataMember(Name = "speicherwertInsulinkategorieVerzoegert", Order = 11)]
        public string SpeicherwertInsulinkategorieVerzoegert
        {
            get => _speicherwertInsulinkategorieVerzoegert;
            set => _speicherwertInsulinkategorieVerzoegert = value;
        }

        [DataMember(Name = "speicherwertInsulinkategorieWocheninsulin", Order = 12)]
        public string SpeicherwertInsulinkategorieWocheninsulin
        {
            get => _speicherwertInsulinkategorieWocheninsulin;
            set => _speicherwertInsulinkategorieWocheninsulin = value;
        }

        [DataMember(Name = "dpvfeld", Order = 13)]
        public string DPVFeld
        {
            get => _dpvfeld;
            set
            {
                _dpvfeld = value;
                HinweisEigenschaftGeaendert(nameof(DPVFeld));
            }
        }

        /// <summary>
        /// List.Contains only tests membership, so repeating misch six times gives the same result
        /// as listing it once: the groups schnell, nph, lang and misch.
        /// </summary>
        public static InsulinListe ladeFesteMischungen()
        {
            return LadeInsuline(new List<AuflistungenInsulinTherapie.insulinpraeparatGruppierung>
                {
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.schnell,
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.nph,
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.lang,
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.misch,
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.misch,
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.misch,
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.misch,
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.misch,
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.misch
                }
            );
        }

        /// <summary>
        /// Returns the fast-acting and weekly insulins, sorted as in LadeInsuline.
        /// </summary>
        public static InsulinListe ladeWocheninsuline()
        {
            return LadeInsuline(new List<AuflistungenInsulinTherapie.insulinpraeparatGruppierung>
                {
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.schnell,
                    AuflistungenInsulinTherapie.insulinpraeparatGruppierung.wocheninsulin
                }
            );
        }

        /// <summary>
        /// Entries with key 0 are always left out. The sort orders by group, manufacturer and brand
        /// name; a null manufacturer or brand name sorts first.
        /// </summary>
        private static InsulinListe LadeInsuline(List<AuflistungenInsulinTherapie.insulinpraeparatGruppierung> listeFilterGruppierung)
        {
            // The filter and the comparer are handed to the container as delegates, and the result
            // comes from ladeDatensaetze.
            DatenbehaelterXml<InsulinListe, Insulin> daten =
                new DatenbehaelterXml<InsulinListe, Insulin>
                    {
                        xmlDatei = "Insulintherapie.Insulin",
                        predictorElement = x => (listeFilterGruppierung.Contains(x.insulinGruppe) && x.schluesselInsulin != 0),
                        predictorSortierung = (x, y) => {
                                int ergebnis = x.insulinGruppe.CompareTo(y.insulinGruppe);
                                // The name comparisons use string.Compare without options, so they
                                // are culture-sensitive. For example, within one group,
                                // manufacturer "A" sorts before "B", and brand name breaks a tie.
                                if (ergebnis == 0) { ergebnis = string.Compare(x.hersteller, y.hersteller); }
                                if (ergebnis == 0) { ergebnis = string.Compare(x.handelsname, y.handelsname); }
                                return ergebnis;
                            }
                    };

            return daten.ladeDatensaetze();
        }

        /// <summary>
        /// Matches the inherited schluessel against the given number, not schluesselInsulin.
        /// </summary>
        public static Insulin holeInsulin(int schluesselElement)
        {
            DatenbehaelterXml<InsulinListe, Insulin> daten =
                new DatenbehaelterXml<InsulinListe, Insulin>
                    { xmlDatei = "Insulintherapie.Insulin", predictorElement = x => (x.schluessel == schluesselElement) };

            return daten.ladeDatensatz();
        }

        /// <summary>
        /// The text is first passed through anpassungNumerischeSpeicherwerte and then parsed. The
        /// lambda captures the parsed local, so the predicate sees the final value.
        /// </summary>
        public static Insulin holeOption(string schluesselElement)
        {
            int schluessel;

            schluesselElement = anpassungNumerischeSpeicherwerte(schluesselElement);
            DatenbehaelterXml<InsulinListe, Insulin> daten = new DatenbehaelterXml<InsulinListe, Insulin> { xmlDatei = "Insulintherapie.Insulin" };
            // Text that does not parse as an int falls back to key 1. For example, "abc" looks up
            // schluessel 1.
            if (!int.TryParse(schluesselElement, out schluessel)) { schluessel = 1; }
            daten.predictorElement = x => (x.schluessel == schluessel);

            return daten.ladeDatensatz();
        }

        /// <summary>
        /// A null insulin gives 0.0; otherwise the int altanteil is widened, so 30 becomes 30.0.
        /// </summary>
        public static double holeAltanteil(Insulin ins)
        {
            double ergebnis = 0.0;

            if (ins != null) { ergebnis = ins.altanteil; }

            return ergebnis;
        }

        /// <summary>
        /// The result is true only when an insulin is given and its schluessel differs from the
        /// empty key; for example, with an empty key of 0, an insulin with key 0 gives false. Any
        /// exception is passed to Fehlermeldungen.meldungNormal, and the method returns false.
        /// </summary>
        public static bool pruefeObWertEingegeben(Insulin insulin, int schluesselLeererWert)
        {
            bool ergebnis = false;

            try
            {
                if (insulin != null && insulin.schluessel != schluesselLeererWert) { ergebnis = true; }
            }
            catch (Exception ex) { Fehlermeldungen.meldungNormal(ex); }

            return ergebnis;
        }
    }
    
    /// <summary>
    /// A kind of insulin preparation. artInsulinpraeparat is serialized, while listePraeparate is
    /// not a data member and is only filled by ladeListe with ladePraeparate set to true.
    /// </summary>
    [DataContract(Name = "optionInsulinArt", Namespace = "")]
    public class InsulinArt : AuswahlOption
    {
        private AuflistungenInsulinTherapie.artInsulinPraeparat _artInsulinpraeparat;
        private InsulinpraeparatListe _listePraeparate;
        
        [DataMember(Name = "insulinart", Order = 6)]
        public AuflistungenInsulinTherapie.artInsulinPraeparat artInsulinpraeparat 
        {
            get => _artInsulinpraeparat;
            set => _artInsulinpraeparat = value;
        }

        public InsulinpraeparatListe listePraeparate
        {
            get => _listePraeparate;
            set
            {
                _listePraeparate = value;
                HinweisEigenschaftGeaendert(nameof(listePraeparate));
            }
        }

        public static InsulinArtListe ladeListe()
        {
            DatenbehaelterXml<InsulinArtListe, InsulinArt> daten =
                new DatenbehaelterXml<InsulinArtListe, InsulinArt>
                    { xmlDatei = "Insulintherapie.InsulinArt" };

            return daten.ladeListe();
        }
        
        /// <summary>
        /// The display mode picks the filter on artInsulinpraeparat; for example, aktuellHoch keeps
        /// feste_Mischung and basal. A mode without a case below leaves predictorElement
        /// unassigned.
        /// </summary>
        public static InsulinArtListe ladeListe(AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat artDarstellung, bool ladePraeparate)
        {
            DatenbehaelterXml<InsulinArtListe, InsulinArt> daten =
                new DatenbehaelterXml<InsulinArtListe, InsulinArt>
                    { xmlDatei = "Insulintherapie.InsulinArt" };

            switch (artDarstellung)
            {
                case AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat.alleAnzeigen:
                    daten.predictorElement = x => (x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.bolus ||
                                                   x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.feste_Mischung);

                    break;
                case AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat.aktuellHoch:
                    daten.predictorElement = x => (x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.feste_Mischung ||
                                                   x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.basal);

                    break;
                case AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat.aenderungAbCA1:
                    daten.predictorElement = x => (x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.basal);

                    break;
                case AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat.aenderungUnter1:
                    daten.predictorElement = x => (x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.bolus ||
                                                   x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.feste_Mischung ||
                                                   x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.basalrate);

                    break;
                case AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat.aenderungUnter1_NoBasalrate:
                {   
                    // Unlike the mode above, this one keeps every kind except basalrate, including
                    // keinEintrag.
                    daten.predictorElement = x => (x.artInsulinpraeparat != AuflistungenInsulinTherapie.artInsulinPraeparat.basalrate);
                }

                    break;
            }

            // The filtered kinds are loaded first, and preparations are attached afterwards only
            // on request.
            var ergebnis = daten.ladeDatensaetze();

            if (ladePraeparate)
            {
                // Kinds with "keinEintrag" are removed before preparations load, so no preparation
                // list is fetched for them.
                ergebnis.RemoveAll(x => x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.keinEintrag);
                
                // Each remaining kind triggers its own Insulinpraeparat.ladeListe call with its
                // schluessel, so the number of loads equals the number of kinds.
                ergebnis.ForEach(x => x.listePraeparate = Insulinpraeparat.ladeListe(x.schluessel) );
            }

            return ergebnis;
        }

        public static InsulinArt holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<InsulinArtListe, InsulinArt> daten =
                new DatenbehaelterXml<InsulinArtListe, InsulinArt>
                    { xmlDatei = "Insulintherapie.InsulinArt", predictorElement = x => (x.speicherWert == wertSpeicherung) };

            return daten.ladeDatensatz();
        }
    }

    [CollectionDataContract(Name = "optionenInsulinArt", Namespace = "")]
    public class InsulinArtListe : List<InsulinArt>
    {
        /// <summary>
        /// Sums the selected preparations over every kind. It needs listePraeparate set on each
        /// entry, because Where throws ArgumentNullException on a null list.
        /// </summary>
        public int holeAnzahlSelektierungen()
        {
            int anzahlSelektierungen  = 0;

            this.ForEach(x => anzahlSelektierungen += x.listePraeparate.Where(y => y.istSelektiert).Count());

            return anzahlSelektierungen;
        }

        /// <summary>
        /// Preparations come out in kind order, and in list order within each kind. The same
        /// precondition on listePraeparate applies.
        /// </summary>
        public InsulinpraeparatListe ausgewaehlteInsulinpraeparate()
        {
            InsulinpraeparatListe ergebnis = new InsulinpraeparatListe();
            
            this.ForEach(x => ergebnis.AddRange(x.listePraeparate.Where(y => y.istSelektiert)));

            return ergebnis;
        }

        /// <summary>
        /// Copies the InsulinArt references into a new AuswahlListe, so both lists share the same
        /// objects.
        /// </summary>
        public static implicit operator AuswahlListe(InsulinArtListe liste)
        {
            AuswahlListe ergebnis = new AuswahlListe { };
            ergebnis.AddRange(liste.ToList());
            
            return ergebnis;
        }
    }
    
    [CollectionDataContract(Name = "optionenInsulin", Namespace = "")]
    public class InsulinListe : List<Insulin>
    {
        
    }
}
