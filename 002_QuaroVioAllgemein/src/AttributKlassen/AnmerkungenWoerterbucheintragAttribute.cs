/*
 * Builds one annotation text when an instance is constructed and keeps it in eintragWoerterbuch.
 * Each key is resolved through SprachDateien, and the resulting texts are combined according to an
 * artAnmerkungWoerterbuchErsetzung value. The three-argument constructor picks one of the private
 * erstelleBeschriftung helpers through the AnmerkungenHandler delegate to combine two texts. The
 * params constructor turns the same value into a separator for string.Join over any number of
 * texts. The row constructor and the questionnaire-enum constructors route into these two paths.
 * Reflection runs the constructor each time an instance is read, so the text reflects what
 * SprachDateien returns at that moment.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Allgemein.AttributKlassen
{
    // zur Anzeige auf der Maske bei Anmerkungen ob bereits vorhanden
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Property |
                    AttributeTargets.Field,
        Inherited = false, AllowMultiple = false)]
    public class AnmerkungenWoerterbucheintragAttribute : Attribute
    {
        private string _eintragWoerterbuch;
        /// <summary>
        /// Holds the finished text. The setter is public, so a named argument in an attribute usage
        /// is applied after the constructor and replaces the text the constructor built.
        /// </summary>
        public string eintragWoerterbuch
        {
            set { _eintragWoerterbuch = value; }
            get { return _eintragWoerterbuch; }
        }

        /// <summary>
        /// Single-key form. It chains through the keine overload to the three-argument constructor
        /// with an empty second key, so the result is only the resolved text of eintrag.
        /// </summary>
        public AnmerkungenWoerterbucheintragAttribute (string eintrag)
            : this (eintrag, AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.keine)
        {
            
        }

        public AnmerkungenWoerterbucheintragAttribute(string eintrag, AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung art)
            : this(eintrag, art, string.Empty)
        {
            
        }

        /// <summary>
        /// Combines two rows, each an object array decoded by holeEintragWoerterbuch, with a single
        /// carriage return between them. A null row contributes no text, but the carriage return is
        /// still added.
        /// </summary>
        public AnmerkungenWoerterbucheintragAttribute(object[] zeile1, object[] zeile2)
        {
            eintragWoerterbuch = string.Empty;
            eintragWoerterbuch += holeEintragWoerterbuch(zeile1);
            eintragWoerterbuch += "\r";
            eintragWoerterbuch += holeEintragWoerterbuch(zeile2);
        }

        private delegate string AnmerkungenHandler(string schluessel, string schluessel2);

        /// <summary>
        /// Two-key form. wb2 matters only to the formats that use a secondary text, and einheit
        /// discards it.
        /// </summary>
        public AnmerkungenWoerterbucheintragAttribute(string wb1, AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung art, string wb2)
        {
            var wbHauptEintrag = wb1;
            var wbNachrangig = wb2;

            // This default returns only the main text. It stays selected for keine and for any
            // value not matched below.
            AnmerkungenHandler beschriftung = erstelleBeschriftungKeine;

            switch (art)
            {
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.einheit:
                    // Moves wb1 into the secondary slot and puts the fixed key wbEinheit in front.
                    // For example, wb1 = wbX yields the wbEinheit text, a colon and a space, then
                    // the wbX text.
                    wbNachrangig = wbHauptEintrag;
                    wbHauptEintrag = "wbEinheit";
                    beschriftung = erstelleBeschriftungDoppelpunkt;
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.doppelpunkt:
                    beschriftung = erstelleBeschriftungDoppelpunkt;
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen:
                    beschriftung = erstelleBeschriftungZusammenhaengen;
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.umbruch:
                    beschriftung = erstelleBeschriftungUmbruch;
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.Leerzeile:
                    beschriftung = erstelleBeschriftungLeerzeile;
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung:
                    beschriftung = erstelleBeschriftungErsetzung;
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.klammer:
                    beschriftung = erstelleBeschriftungKlammer;
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.keine:
                    break;
            }
            // Both keys are resolved before the handler runs, even when the chosen format ignores
            // the second text.
            eintragWoerterbuch = beschriftung.Invoke(SprachDateien.ladeZeichenKetten(wbHauptEintrag), SprachDateien.ladeZeichenKetten(wbNachrangig));
        }

        /// <summary>
        /// Many-key form: resolves the keys in order and joins the texts with the separator chosen
        /// by art. arrWbSchluessel must not be null, and an empty array gives an empty text. For
        /// example, umbruch with three keys gives text1, CRLF, text2, CRLF, text3.
        /// </summary>
        public AnmerkungenWoerterbucheintragAttribute (AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung art, params string[] arrWbSchluessel)
        {
            var arrSprache = new string[arrWbSchluessel.Length];
            for (var i = 0; i < arrWbSchluessel.Length; i++)
            {
                arrSprache[i] = SprachDateien.ladeZeichenKetten (arrWbSchluessel[i]);
            }

            var separator = string.Empty;

            switch (art)
            {
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.doppelpunkt:
                    separator = ": ";
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen:
                    separator = " ";
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.umbruch:
                    separator = "\r\n";
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.Leerzeile:
                    separator = "\r\n\r\n";
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.keine:
                    break;
                // einheit, ersetzung and klammer get no special handling in this form. Like keine,
                // they leave the separator empty, so the texts are concatenated with nothing
                // between them.
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.einheit:
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.ersetzung:
                    break;
                case AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.klammer:
                    break;
            }
            eintragWoerterbuch = string.Join (separator, arrSprache);
        }

        private static string erstelleBeschriftungKeine(string eintrag1, string eintrag2)
        {
            return eintrag1;
        }

        private static string erstelleBeschriftungDoppelpunkt (string eintrag1, string eintrag2)
        {
            return eintrag1 + ": " + eintrag2;
        }

        private static string erstelleBeschriftungZusammenhaengen (string eintrag1, string eintrag2)
        {
            return eintrag1 + " " + eintrag2;
        }

        private static string erstelleBeschriftungUmbruch(string eintrag1, string eintrag2)
        {
            return eintrag1 + "\r\n" + eintrag2;
        }

        private static string erstelleBeschriftungLeerzeile(string eintrag1, string eintrag2)
        {
            return eintrag1 + "\r\n\r\n" + eintrag2;
        }

        private static string erstelleBeschriftungErsetzung (string eintrag1, string eintrag2)
        {
            return ZeichenkettenErsetzung.ersetzeZeichenkette(eintrag1, eintrag2);
        }

        private static string erstelleBeschriftungKlammer(string eintrag1, string eintrag2)
        {
            // For example, texts A and B give "A (B)".
            return eintrag1 + " (" + eintrag2 + ")";
        }

        public AnmerkungenWoerterbucheintragAttribute(AuflistungenNeuropathie.SASFrage sasFrage)
        {
            // The questionnaire-item forms take the text directly from
            // ladeWoerterbuchEintragAusEnum, with no join and no ladeZeichenKetten step.
            eintragWoerterbuch = SprachDateien.ladeWoerterbuchEintragAusEnum (sasFrage);
        }

        public AnmerkungenWoerterbucheintragAttribute(AuflistungenNeuropathie.IIEF5Frage frage)
        {
            eintragWoerterbuch = SprachDateien.ladeWoerterbuchEintragAusEnum (frage);
        }

        /// <summary>
        /// Puts two fixed heading keys on separate lines via umbruch. The enum text from
        /// ladeWoerterbuchEintragAusEnum is the third element, so the params constructor passes it
        /// through ladeZeichenKetten like the fixed keys.
        /// </summary>
        public AnmerkungenWoerterbucheintragAttribute(AuflistungenCoping.FragenWHO5 frage)
            : this(AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.umbruch, new []
            {
                "wbWellbeingFiveWHO",
                "wbWellbeingFiveLetzteZweiWochen",
                SprachDateien.ladeWoerterbuchEintragAusEnum(frage)
            })
        {
        }

        /// <summary>
        /// Same pattern with one heading key, separated from the item text by an empty line.
        /// </summary>
        public AnmerkungenWoerterbucheintragAttribute(AuflistungenCoping.FragenGAD7 frage)
            : this(AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.Leerzeile, new[]
            {
                "wbGAD7Ausgeschrieben",
                SprachDateien.ladeWoerterbuchEintragAusEnum(frage)
            })
        {
        }

        public AnmerkungenWoerterbucheintragAttribute(AuflistungenCoping.FragenPHQ9 frage)
            : this(AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.Leerzeile, new[]
            {
                "wbPHQ9Ausgeschrieben",
                SprachDateien.ladeWoerterbuchEintragAusEnum(frage)
            })
        {
        }

        public AnmerkungenWoerterbucheintragAttribute(AuflistungenCoping.FragenPAID frage)
            : this(AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.umbruch, new []
            {
                "wbPAIDAusgeschrieben",
                "wbPAIDUeberschrift",
                SprachDateien.ladeWoerterbuchEintragAusEnum(frage)
            })
        {
        }

        /// <summary>
        /// Decodes one row: element 0 is the main key, element 1 the art and element 2 the second
        /// key. Missing elements fall back to an empty key or keine, and any further elements are
        /// ignored. For example, a row of wbA, klammer, wbB gives the wbA text followed by the wbB
        /// text in brackets.
        /// </summary>
        private string holeEintragWoerterbuch(object[] arrZeile)
        {
            var eintrag = string.Empty;
            try
            {
                if(arrZeile == null)
                {
                    return eintrag;
                }

                var schluessel = string.Empty;

                if (arrZeile.Length >= 1)
                {
                    // A wrongly typed element makes a cast throw. The catch below reports it, and
                    // the row yields an empty text.
                    schluessel = (string)arrZeile[0];
                }

                var art = AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.keine;
                if(arrZeile.Length >= 2)
                {
                    art = (AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung)arrZeile[1];
                }

                var schluessel2 = string.Empty;

                if (arrZeile.Length >= 3)
                {
                    schluessel2 = (string)arrZeile[2];
                }

                var anmerkung = new AnmerkungenWoerterbucheintragAttribute(schluessel, art, schluessel2);
                eintrag = anmerkung.eintragWoerterbuch;
            }
            catch (Exception ex)
            {
                // A failure in the casts or while resolving keys is reported through
                // Fehlermeldungen.meldungNormal instead of escaping the constructor, and the empty
                // text is returned.
                Fehlermeldungen.meldungNormal(ex);
            }

            return eintrag;
        }

        /// <summary>
        /// A null attribute, such as the null that GetCustomAttribute returns when nothing is
        /// found, yields an empty text.
        /// </summary>
        public static string holeEintragWoerterbuch(AnmerkungenWoerterbucheintragAttribute attr)
        {
            var eintrag = string.Empty;
            if(attr != null)
            {
                eintrag = attr.eintragWoerterbuch;
            }
            return eintrag;
        }
    }
}
