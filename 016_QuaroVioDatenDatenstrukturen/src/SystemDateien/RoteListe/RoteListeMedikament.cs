/*
 * A selectable medication option whose code, active-ingredient text, field name, type name,
 * insulin and preventive flags, stored preventive value and check kind are written and read by
 * DataContract serialization, using the element names and order given on each property. ladeListe
 * reads every entry from the XML store "RoteListe.RoteListeMedikament" through DatenbehaelterXml.
 * It then turns each non-blank klasseSrl into a runtime Type and keeps that Type in klasse.
 * ladeRoteListeMedikament and ladeDPVKlassen both call ladeListe, so each of their calls reads the
 * store again and resolves the type names again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Documents;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe
{
    /// <summary>
    /// The empty namespace means the XML elements carry no namespace, so stored files must not
    /// declare one.
    /// </summary>
    [DataContract(Name = "optionRoteListeMedikament", Namespace = "")]
    public class RoteListeMedikament:AuswahlOption
    { 
        private string _codeRoteListe;
        private string _wirkstoffInfo;
        private string _dpvFeld;
        private string _klasseSrl;
        private bool _istInsulin;
        private bool _istMedikamentPraeventiv;
        private int _speicherwertMedikamentPraeventiv;
        private AuflistungenRoteListe.artPruefungRoteListe _pruefungRoteListeArt;
        /// <summary>
        /// Holds no DataMember attribute, so it is never read from or written to XML; it is filled
        /// only by ladeListe from _klasseSrl.
        /// </summary>
        private Type _klasse;

        #region Properties
        [DataMember(Name = "code", Order = 1)]
        public string codeRoteListe
        {
            get
            {
                return _codeRoteListe;
            }
            set
            {
                _codeRoteListe = value;
            }
        }
        [DataMember(Name = "wirkstoff", Order = 2)]
        public string wirkstoffInfo
        {
            get
            {
                return _wirkstoffInfo;
            }
            set
            {
                _wirkstoffInfo = value;
            }
        }
        [DataMember(Name = "dpvfeld", Order = 3)]
        public string dpvFeld
        {
            get
            {
                return _dpvFeld;
            }
            set
            {
                _dpvFeld = value;
            }
        }

        [DataMember(Name = "klasse", Order = 4)]
        public string klasseSrl
        {
            get
            {
                return _klasseSrl;
            }
            set
            {
                _klasseSrl = value;
            }
        }

        [DataMember(Name = "istinsulin", Order = 5)]
        public bool istInsulin
        {
            get
            {
                return _istInsulin;
            }
            set
            {
                _istInsulin = value;
            }
        }

        [DataMember(Name = "istpraeventiv", Order = 6)]
        public bool istMedikamentPraeventiv
        {
            get
            {
                return _istMedikamentPraeventiv;
            }
            set
            {
                _istMedikamentPraeventiv = value;
            }
        }
  
        [DataMember(Name = "praeventivwirkstoff", Order = 7)]
        public int speicherwertMedikamentPraeventiv
        {
            get
            {
                return _speicherwertMedikamentPraeventiv;
            }
            set
            {
                _speicherwertMedikamentPraeventiv = value;
            }
        }

        [DataMember(Name = "artpruefung", Order = 8)]
        public AuflistungenRoteListe.artPruefungRoteListe pruefungRoteListeArt
        {
            get
            {
                return _pruefungRoteListeArt;
            }
            set
            {
                _pruefungRoteListeArt = value;
            }
        }

        public Type klasse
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
        #endregion

        /// <summary>
        /// Loads the whole list and then resolves types; entries loaded any other way keep klasse
        /// null.
        /// </summary>
        public static RoteListeMedikamentListe ladeListe()
        {
            DatenbehaelterXml<RoteListeMedikamentListe, RoteListeMedikament> ds=new DatenbehaelterXml<RoteListeMedikamentListe, RoteListeMedikament>();
            ds.xmlDatei = "RoteListe.RoteListeMedikament";
            RoteListeMedikamentListe lst=ds.ladeListe();
            lst.ForEach(x =>
            {
                // Null, empty or whitespace-only names are skipped, and klasse stays null. A name
                // that Type.GetType cannot resolve also leaves klasse null, because GetType
                // returns null instead of throwing.
                if (!string.IsNullOrWhiteSpace(x.klasseSrl))
                {
                    x.klasse = System.Type.GetType(x.klasseSrl);
                }
            });
            return lst;
        }

        public static RoteListeMedikament ladeRoteListeMedikament(string roteListeCode, AuflistungenRoteListe.artPruefungRoteListe pruefungArtRoteListe)
        {
            DatenbehaelterXml<RoteListeMedikamentListe, RoteListeMedikament> ds=new DatenbehaelterXml<RoteListeMedikamentListe, RoteListeMedikament>();
            ds.xmlDatei = "RoteListe.RoteListeMedikament";
            // Both the code and the check kind must match, and the code comparison with == is
            // ordinal and case-sensitive. The first match in list order wins, and the result is
            // null when nothing matches.
            RoteListeMedikament medikament = ladeListe().Where(x => (x.codeRoteListe == roteListeCode &&
                                                           x.pruefungRoteListeArt == pruefungArtRoteListe)).FirstOrDefault();
            return medikament;
        } 

        public static List<Type> ladeDPVKlassen()
        {
            // Leaves out entries without a resolved type and removes duplicates, so two
            // medications that name the same class add that Type once.
            return ladeListe().Where(x => x.klasse != null).Select(x => x.klasse).Distinct().ToList();
        }


    }

}
