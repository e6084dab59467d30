/*
 * Wraps a SeitWannDa selection in the lazily loading FauleAuswahlOption base, with
 * SeitWannDa.HoleSeitWannDa and SeitWannDa.holeOption as the asynchronous and synchronous loaders
 * and no default value. Its only own logic is the letter text, and it reacts to no dependent
 * property changes.
 */
using System;
using System.Threading.Tasks;
using QuaroVio.Daten.AuswahlOptionen.Klassen;

namespace QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten
{
    public class SeitWannDaFaul : FauleAuswahlOption<SeitWannDa>
    {
        #region Konstruktoren
        public SeitWannDaFaul() : base()
        {

        }

        public SeitWannDaFaul(SeitWannDa wert) : base()
        {
            this.Wert = wert;
        }

        #endregion

        #region Variablen und Eigenschaften

        protected override Func<System.Threading.CancellationToken, string, Task<SeitWannDa>> ladeFunktionAsynchron
        {
            get { return SeitWannDa.HoleSeitWannDa; }
        }

        protected override Func<string, SeitWannDa> ladeFunktion
        {
            get { return SeitWannDa.holeOption; }
        }

        protected override SeitWannDa _standardWert
        {
            get { return null; ; }
        }

        #endregion






        #region öffentliche Methoden

        /// <summary>
        /// Calls setzeWert first, then returns the long label, or an empty string when no
        /// SeitWannDa is set.
        /// </summary>
        public override string erstelleTextWordArztbrief()
        {
            this.setzeWert();

            return this.Wert != null ? this.Wert.bezeichnungLang : string.Empty;
        }

        #endregion

        #region private Routinen

        protected override void HinweisEigenschaftGeandertAbhaengigeWerte()
        {

        }


        #endregion
    }
}
