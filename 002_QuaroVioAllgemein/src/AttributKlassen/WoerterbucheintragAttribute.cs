/*
 * Attaches texts to classes, properties and fields: a main entry, an alternative and a supplement,
 * plus an artWoerterbuchErsetzung mode and, in one case, a separator. The overloads only compute
 * these three strings from enums, fixed keys or composed text, then chain, directly or through
 * shorter forms, into the four-argument constructor, which resolves and stores them. Which slot
 * receives which piece varies by overload, and the chosen mode records how the three texts belong
 * together.
 */
using System;

using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using AufAlAl = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using AufMed = QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation;
using AufInsTherap = QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using AufFunktionsteste = QuaroVio.Allgemein.Auflistungen.AuflistungenFunktionsteste;
using AUfCgms = QuaroVio.Allgemein.Auflistungen.AuflistungenCGMS;
using AufCoping = QuaroVio.Allgemein.Auflistungen.AuflistungenCoping;
using AufNeuropathie = QuaroVio.Allgemein.Auflistungen.AuflistungenNeuropathie;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.AttributKlassen.CGMS;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenNeuropathie;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenCoping;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class WoerterbucheintragAttribute : Attribute
    {
        /// <summary>
        /// Holds the eintrag argument exactly as it reached the final constructor. For overloads
        /// that compute eintrag from an enum, this is the computed string, not a literal key.
        /// </summary>
        private string _bezeichnungSchluessel;
        private string _eintragWoerterbuch;
        private string _eintragWoerterbuchAlternativ;
        private string _eintragWoerterbuchErgaenzung;
        private AufAlAl.artWoerterbuchErsetzung _artErsetzung;
        /// <summary>
        /// Only the ArtAnteilGlukose constructor or a named argument sets this; otherwise it is
        /// null.
        /// </summary>
        private string _trennzeichen;

        public string bezeichnungSchluessel { get { return _bezeichnungSchluessel; } set { _bezeichnungSchluessel = value; } }
        public string eintragWoerterbuch { get { return _eintragWoerterbuch; } set { _eintragWoerterbuch = value; } }
        public string eintragWoerterbuchAlternativ { get { return _eintragWoerterbuchAlternativ; } set { _eintragWoerterbuchAlternativ = value; } }
        public string eintragWoerterbuchErgaenzung { get { return _eintragWoerterbuchErgaenzung; } set { _eintragWoerterbuchErgaenzung = value; } }
        public AufAlAl.artWoerterbuchErsetzung artErsetzung { get { return _artErsetzung; } set { _artErsetzung = value; } }
        public string Trennzeichen { get { return _trennzeichen; } set { _trennzeichen = value; } }


        /// <summary>
        /// A missing alternative becomes string.Empty, and through the next overload the mode
        /// becomes keine.
        /// </summary>
        public WoerterbucheintragAttribute(string eintrag) : this(eintrag, string.Empty)
        {
        }
        public WoerterbucheintragAttribute(string eintrag, string alternative) : this(eintrag, alternative, AufAlAl.artWoerterbuchErsetzung.keine)
        {
        }
        public WoerterbucheintragAttribute(string eintrag, string alternative, string ergaenzung) : this(eintrag, alternative, ergaenzung, AufAlAl.artWoerterbuchErsetzung.keine)
        {
        }
        /// <summary>
        /// Chains through the form that takes three strings and a mode, so both the alternative and
        /// the supplement end up as string.Empty.
        /// </summary>
        public WoerterbucheintragAttribute(string eintrag, AufAlAl.artWoerterbuchErsetzung ersetzungsArt) : this(eintrag, string.Empty, ersetzungsArt)
        {
        }
        public WoerterbucheintragAttribute(string eintrag, string alternative, AufAlAl.artWoerterbuchErsetzung woerterbuchErsetzung) : this(eintrag, alternative, string.Empty, woerterbuchErsetzung)
        {
        }
        /// <summary>
        /// The rechtsLinks text fills the alternative slot, and the mode is rechtsLinks.
        /// </summary>
        public WoerterbucheintragAttribute(string eintrag, AufAlAl.rechtsLinks rechtsLinks) : this(eintrag, SprachDateien.ladeWoerterbuchEintragAusEnum(rechtsLinks), string.Empty, AufAlAl.artWoerterbuchErsetzung.rechtsLinks)
        {
        }
        /// <summary>
        /// The fixed key wbMedikamente takes the main slot, the caller's eintrag moves to the
        /// alternative, and the medication kind fills the supplement.
        /// </summary>
        public WoerterbucheintragAttribute(string eintrag, AufMed.artMedikament mediArt) : this("wbMedikamente", eintrag, SprachDateien.ladeWoerterbuchEintragAusEnum(mediArt), AufAlAl.artWoerterbuchErsetzung.bisherempfohlen)
        {
        }
        /// <summary>
        /// Unlike the two-argument rechtsLinks form, here the side text goes to the supplement and
        /// the mode is medikation.
        /// </summary>
        public WoerterbucheintragAttribute(string eintrag, AufAlAl.rechtsLinks rechtsLinks, string alternative) : this(eintrag, alternative, SprachDateien.ladeWoerterbuchEintragAusEnum(rechtsLinks), AufAlAl.artWoerterbuchErsetzung.medikation)
        {
        }

        /// <summary>
        /// The alternative is the wbFrage text, a space and the item's numeric enum value; for
        /// example, an item whose value is 7 gives that text followed by " 7".
        /// </summary>
        public WoerterbucheintragAttribute(AufCoping.Fragebogen fb, AufCoping.Fragen nummerItem) : this(SprachDateien.ladeWoerterbuchEintragAusEnum(fb), SprachDateien.ladeZeichenKetten("wbFrage") + " " + ((int)nummerItem).ToString(), AufAlAl.artWoerterbuchErsetzung.medikation)
        {
        }

        public WoerterbucheintragAttribute(FragebogenKickCovid fb, string wbSchluessel) : this(SprachDateien.ladeWoerterbuchEintragAusEnum(fb), SprachDateien.ladeZeichenKetten(wbSchluessel), AufAlAl.artWoerterbuchErsetzung.medikation)
        {
        }

        /// <summary>
        /// wbSchluessel is passed on unresolved as the alternative, and the NSSPunkte text becomes
        /// the supplement.
        /// </summary>
        public WoerterbucheintragAttribute(AufNeuropathie.Fragebogen fb, NSSPunkte frage, string wbSchluessel) : this(SprachDateien.ladeWoerterbuchEintragAusEnum(fb), wbSchluessel, SprachDateien.ladeWoerterbuchEintragAusEnum(frage), QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.bisherempfohlen)
        {
        }
        /// <summary>
        /// The alternative joins the wbFrage text, the question number and the SASFrageArt text
        /// with spaces; for example, question value 2 gives the wbFrage text, " 2 ", then the
        /// kind's text.
        /// </summary>
        public WoerterbucheintragAttribute(AufNeuropathie.Fragebogen fb, AufNeuropathie.SASFrage sasFrage, AufNeuropathie.SASFrageArt artFrage) : this(SprachDateien.ladeWoerterbuchEintragAusEnum(fb), SprachDateien.ladeZeichenKetten("wbFrage") + " " + ((int)sasFrage).ToString() + " " + SprachDateien.ladeWoerterbuchEintragAusEnum(artFrage), AufAlAl.artWoerterbuchErsetzung.medikation)
        {
        }
        public WoerterbucheintragAttribute(AufNeuropathie.Fragebogen fb, AufNeuropathie.IIEF5Frage frage) : this(SprachDateien.ladeWoerterbuchEintragAusEnum(fb), SprachDateien.ladeZeichenKetten("wbFrage") + " " + ((int)frage).ToString(), AufAlAl.artWoerterbuchErsetzung.medikation)
        {
        }


        public WoerterbucheintragAttribute(string eintrag, string alternative, AufInsTherap.bisherEmpfohlen bishEmpf) : this(eintrag, alternative, SprachDateien.ladeZeichenketteAlternativAttribut(bishEmpf), AufAlAl.artWoerterbuchErsetzung.bisherempfohlen)
        {
        }
        /// <summary>
        /// The time of day takes the main slot and the caller's eintrag the alternative, the
        /// reverse of the previous overload.
        /// </summary>
        public WoerterbucheintragAttribute(string eintrag, AufInsTherap.tageszeiten tageszeit, AufInsTherap.bisherEmpfohlen bishEmpf) : this(SprachDateien.ladeWoerterbuchEintragAusEnum(tageszeit), eintrag, SprachDateien.ladeZeichenketteAlternativAttribut(bishEmpf), AufAlAl.artWoerterbuchErsetzung.bisherempfohlen)
        {
        }
        public WoerterbucheintragAttribute(string eintrag, AufInsTherap.tageszeiten tageszeit, AufInsTherap.bisherEmpfohlen bishEmpf, AufAlAl.artWoerterbuchErsetzung artErsetzung) : this(SprachDateien.ladeWoerterbuchEintragAusEnum(tageszeit), eintrag, SprachDateien.ladeZeichenketteAlternativAttribut(bishEmpf), artErsetzung)
        {
        }

        /// <summary>
        /// The artTest and artLaborparameter texts fill the main and alternative slots; the
        /// caller's supplement key is resolved later.
        /// </summary>
        public WoerterbucheintragAttribute(AufFunktionsteste.artTest testart, AufFunktionsteste.artLaborparameter laborparameter, string ergaenzung) : this(SprachDateien.ladeWoerterbuchEintragAusEnum(testart), SprachDateien.ladeWoerterbuchEintragAusEnum(laborparameter), ergaenzung, AufAlAl.artWoerterbuchErsetzung.medikation)
        {
        }

        /// <summary>
        /// Reads the CGMSBeschriftungAttribute of the glucose share twice, placing BeschriftungMgDl
        /// in the main slot and BeschriftungMmolL in the alternative.
        /// </summary>
        public WoerterbucheintragAttribute(AUfCgms.ArtAnteilGlukose anteilGlukose) : this(SprachDateien.ladeAttribut<AUfCgms.ArtAnteilGlukose, CGMSBeschriftungAttribute>(anteilGlukose).BeschriftungMgDl, SprachDateien.ladeAttribut<AUfCgms.ArtAnteilGlukose, CGMSBeschriftungAttribute>(anteilGlukose).BeschriftungMmolL, string.Empty, AufAlAl.artWoerterbuchErsetzung.zusammenhaengen)
        {
            // Runs after the chained constructor has finished; the separator is the wbOder text
            // wrapped in CR LF line breaks.
            Trennzeichen = "\r\n" + SprachDateien.ladeZeichenKetten("wbOder") + "\r\n";
        }

        /// <summary>
        /// Every other constructor ends here. eintrag is kept raw as bezeichnungSchluessel, and
        /// each of the three strings is passed through ladeZeichenKetten before it is stored.
        /// </summary>
        public WoerterbucheintragAttribute(string eintrag, string alternative, string ergaenzung, AufAlAl.artWoerterbuchErsetzung ersetzungsArt)
        {
            bezeichnungSchluessel = eintrag;
            eintragWoerterbuch = SprachDateien.ladeZeichenKetten(eintrag);
            eintragWoerterbuchAlternativ = SprachDateien.ladeZeichenKetten(alternative);
            eintragWoerterbuchErgaenzung = SprachDateien.ladeZeichenKetten(ergaenzung);
            artErsetzung = ersetzungsArt;
        }


    }
}
