/*
 * Plain-text counterpart to the numeric behavior. Every hook of TextBoxBasisVerhalten is
 * overridden either to accept the input or to return the text unchanged, and the attach, detach
 * and preparation steps add nothing of their own.
 */
namespace QuaroVio.Client.Allgemein.Verhalten
{
    public class TextBoxVerhalten : TextBoxBasisVerhalten
    {
        protected override void OnAttached()
        {
            base.OnAttached();
        }
        override protected void OnDetaching()
        {
            base.OnDetaching();
        }
        protected override bool pruefeNeuenTextZusatz(string text)
        {
            return true;
        }
        protected override string schreibeText(string text)
        {
            return text;
        }
        protected override void bereiteEingabeVor()
        {
        }

        protected override string bereiteTextSchreibenVor(string text)
        {
            return text;
        }
        protected override bool pruefeZeichenEinfuegen(string wertEingabe, string eigentlicherText, int caretIndex)
        {
            return true;
        }
        /// <summary>
        /// Always true, whereas the numeric behavior returns true here only when its unit ignores
        /// the input format.
        /// </summary>
        protected override bool pruefeRegulaerenAusdruckVorab(string zeichen)
        {
            return true;
        }
    }
}
