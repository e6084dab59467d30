/*
 * Builds a text log in memory from lines, free text, joined values, dated entries and dashed
 * separators, and returns the accumulated text either as is or trimmed. Every writer appends to
 * one shared StringBuilder, so entries appear in call order. Passing true to the constructor
 * writes a header before anything else.
 */
#region

using System;
using System.Linq;
using System.Text;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

#endregion

namespace QuaroVio.Allgemein.Funktionen.Protokollierung
{
    public class Protokoll
    {
        /// <summary>
        /// This single buffer is created in the constructor and is never replaced.
        /// </summary>
        private StringBuilder _protokoll;

        public Protokoll() : this(false)
        {
        }

        /// <summary>
        /// A line of 40 dashes, built once per instance and written by FuegeTrennerHinzu.
        /// </summary>
        private string _protokollTrenner =
            ZeichenkettenVervielfaeltigung.vervielfaeltigeZeichenkette("-", 40);

        public Protokoll(bool erstelleKopfzeile)
        {
            _protokoll = new StringBuilder();

            if (erstelleKopfzeile)
                starteProtokoll();
        }

        public string holeProtokoll()
        {
            return _protokoll.ToString();
        }

        public string HoleProtokollTrim()
        {
            return _protokoll.ToString().Trim();
        }

        public void FuegeZeileHinzu(string text)
        {
            // Null or empty text adds nothing, not even a blank line.
            if (!String.IsNullOrEmpty(text))
                _protokoll.AppendLine(text);
        }

        public void fuegeTextHinzu(string text)
        {
            _protokoll.Append(text);
            // fuegeTextHinzu always ends with a line break, even when the text is null or empty.
            fuegeLeerzeileHinzu();
        }

        public void fuegeTextHinzu(string konkatZeichen, params string[] werte)
        {
            string zusammengefuegterText = string.Empty;

            // Every value is followed by the separator, so the result keeps a trailing one: values
            // "a" and "b" with ", " give "a, b, " and then a line break.
            foreach (string wert in werte)
            {
                zusammengefuegterText += wert + konkatZeichen;
            }

            fuegeTextHinzu(zusammengefuegterText);
        }

        private void starteProtokoll()
        {
            fuegeTextHinzu("< < < < DPV > > > >");
            FuegeDatumHinzu("wbProtokollGestartet", DateTime.Now, " ");
        }

        public void FuegeDatumHinzu(string wbSchluessel, DateTime datum, string trenner)
        {
            // The line is the localized text for the key, then the separator, then the date in the
            // current culture's default format.
            FuegeZeileHinzu(ZeichenkettenErsetzung.verbindeZeichenketten(trenner,
                SprachDateien.ladeZeichenKetten(wbSchluessel), datum.ToString()));
        }

        public void FuegeTrennerHinzu()
        {
            FuegeZeileHinzu(_protokollTrenner);
        }

        private void fuegeLeerzeileHinzu()
        {
            _protokoll.Append(Environment.NewLine);
        }
    }
}
