/*
 * Loads score bands for a questionnaire from the XML store "Neuropathie.FragebogenBewertung" and
 * finds the band whose range holds a total score. The string overload of ladeListe turns a code
 * into a Fragebogen value and calls the typed overload. That overload loads the matching records,
 * fills each display text and can drop entries that are not selectable. FragebogenBewertungListe
 * adds the score lookup HoleBewertung and copies between the typed list and the base AuswahlListe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using QuaroVio.Allgemein;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenNeuropathie;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Neuropathie
{
    [DataContract(Name = "optionBewertung", Namespace = "")]
    [Serializable]
    public class FragebogenBewertung : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        #region Variablen

        private Fragebogen _artFragebogen;
        private int _punkteVon;
        private int _punkteBis;

        private string _bezeichnungAnzeige;

        #endregion

        #region Eigenschaften

        [DataMember(Name = "art", Order = 1)]
        public Fragebogen ArtFragebogen
        {
            get { return _artFragebogen; }
            set { _artFragebogen = value; }
        }

        /// <summary>
        /// Lower bound of the score band; HoleBewertung treats both bounds as inclusive.
        /// </summary>
        [DataMember(Name = "punkteVon", Order = 2)]
        public int PunkteVon
        {
            get { return _punkteVon; }
            set { _punkteVon = value; }
        }

        [DataMember(Name = "punkteBis", Order = 3)]
        public int PunkteBis
        {
            get { return _punkteBis; }
            set { _punkteBis = value; }
        }

        /// <summary>
        /// Formats the band for display, e.g. PunkteVon 3 and PunkteBis 5 give "3 - 5".
        /// </summary>
        public string PunkteBereich
        {
            get { return PunkteVon.ToString() + " - " + PunkteBis.ToString(); }
        }

        public string BezeichnungPunkte
        {
            get { return bezeichnungLang + " (" + PunkteBereich + ")"; }
        }

        /// <summary>
        /// Not a data member, so it is not read from the XML; ladeListe fills it after loading, and
        /// the setter raises a change notification.
        /// </summary>
        public string BezeichnungAnzeige
        {
            get { return _bezeichnungAnzeige; }
            set { _bezeichnungAnzeige = value; HinweisEigenschaftGeaendert(nameof(BezeichnungAnzeige)); }
        }

        #endregion

        #region Öffentliche Funktionen
        /// <summary>
        /// Only the codes NSS, NDS, SAS and IIEF5 are recognized, compared case-sensitively; any
        /// other string, including null, falls back to default(Fragebogen). Non-selectable entries
        /// are always kept by this overload.
        /// </summary>
        public static FragebogenBewertungListe ladeListe(string fragebogen)
        {
            Fragebogen fb;
            switch (fragebogen)
            {
                case @"NSS":
                    fb = Fragebogen.NSS;
                    break;
                case @"NDS":
                    fb = Fragebogen.NDS;
                    break;
                case @"SAS":
                    fb = Fragebogen.SAS;
                    break;
                case @"IIEF5":
                    fb = Fragebogen.IIEF5;
                    break;
                default:
                    fb = default(Fragebogen);
                    break;
            }
            return ladeListe(fb, false);
        }
        public static FragebogenBewertungListe ladeListe(Fragebogen fragebogen, bool filterNichtAuswahlbar)
        {
            // A new container is built per call, with a predicate that keeps only records of the
            // requested questionnaire type.
            DatenbehaelterXml<FragebogenBewertungListe, FragebogenBewertung> datenspeicher = new DatenbehaelterXml<FragebogenBewertungListe, FragebogenBewertung>
            {
                xmlDatei = @"Neuropathie.FragebogenBewertung",
                predictorElement = x => (x.ArtFragebogen == fragebogen),
            };
            FragebogenBewertungListe bewertungListe = datenspeicher.ladeDatensaetze();

            if (null != bewertungListe)
            {
                // Each display text copies bezeichnungLang, and all but the last get a trailing
                // semicolon, e.g. labels A, B, C become "A;", "B;", "C". The separators are set
                // over the full loaded list, before any filtering.
                for (int i = 0; i < bewertungListe.Count; i++)
                {
                    bewertungListe[i].BezeichnungAnzeige = bewertungListe[i].bezeichnungLang;

                    if (i != bewertungListe.Count - 1)
                        bewertungListe[i].BezeichnungAnzeige += @";";
                }

                if (true == filterNichtAuswahlbar)
                {
                    bewertungListe = bewertungListe.FiltereAuswaehlbar();
                }
            }
            return bewertungListe;
        }
        #endregion
    }

    [CollectionDataContract(Name = "optionenBewertung", Namespace = "")]
    public class FragebogenBewertungListe : List<FragebogenBewertung>
    {
        #region Öffentliche Funktionen
        /// <summary>
        /// Returns a new list holding only entries whose nichtAuswaehlbar is false; this list is
        /// left as it is.
        /// </summary>
        public FragebogenBewertungListe FiltereAuswaehlbar()
        {
            return KonvertiereListe(this.Where(x => x.nichtAuswaehlbar == false).ToList());
        }
        // Sucht Bewertungsklasse zu gesamtscore
        public FragebogenBewertung HoleBewertung(int gesamtscore)
        {
            // Both bounds are inclusive and the first match in list order wins, so with bands 0-2
            // and 3-5 a score of 3 returns the second band; a score outside every band, e.g. 6,
            // returns null.
            FragebogenBewertung survey = this.Where(x =>
            (gesamtscore >= x.PunkteVon && gesamtscore <= x.PunkteBis)).FirstOrDefault();

            return survey;
        }
        #endregion

        #region Konverter
        /// <summary>
        /// A null list gives an empty AuswahlListe; otherwise the new list holds the same element
        /// objects, not copies.
        /// </summary>
        public static AuswahlOptionen.BasisKlassen.AuswahlListe WandleListeUm(FragebogenBewertungListe liste)
        {
            AuswahlOptionen.BasisKlassen.AuswahlListe neueListe = new AuswahlOptionen.BasisKlassen.AuswahlListe();
            if (null != liste)
                neueListe.AddRange(liste);
            
            return neueListe;
        }

        /// <summary>
        /// Copies the element references into a new typed list; lst must not be null, as foreach
        /// over null throws.
        /// </summary>
        public static FragebogenBewertungListe KonvertiereListe(List<FragebogenBewertung> lst)
        {
            FragebogenBewertungListe neueListe = new FragebogenBewertungListe();
            foreach (FragebogenBewertung option in lst)
            {
                neueListe.Add(option);
            }
            return neueListe;
        }
        #endregion
    }
}
