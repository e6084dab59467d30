/*
 * Wraps a StatusBehandlung selection in the lazily loading FauleAuswahlOption base with no
 * default, and adds helpers that test for and set the status keyed by the text Tod.
 */
using System;
using System.Threading.Tasks;
using QuaroVio.Daten.AuswahlOptionen.Klassen;

namespace QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten
{
    public class StatusBehandlungFaul : FauleAuswahlOption<StatusBehandlung>
    {
        public StatusBehandlungFaul() : base()
        {

        }

        public StatusBehandlungFaul(StatusBehandlung status) : base()
        {
            this.Wert = status;
        }

        #region Variablen und Eigenschaften

        protected override Func<System.Threading.CancellationToken, string, Task<StatusBehandlung>> ladeFunktionAsynchron
        {
            get { return StatusBehandlung.HoleStatusBehandlung; ; }
        }

        protected override Func<string, StatusBehandlung> ladeFunktion
        {
            get { return StatusBehandlung.holeOption; }
        }

        protected override StatusBehandlung _standardWert
        {
            get { return null; }
        }

        #endregion




        #region öffentliche Methoden

        public bool istStatusTod()
        {
            // Compares the stored key case-insensitively by lowering both sides, so "TOD" and
            // "tod" both count as Tod.
            return holeSpeicherwert().ToLower() == "Tod".ToLower();
        }

        public void setzeOptionTod()
        {
            // Resolves the option through the same literal that istStatusTod compares against.
            this.Wert = StatusBehandlung.holeOption("Tod");
        }

        public override string erstelleTextWordArztbrief()
        {
            this.setzeWert();

            // Calls setzeWert first, so an unset status yields an empty string instead of a label.
            return this.Wert == null ? string.Empty : this.Wert.bezeichnungLang;
        }

        #endregion

        #region private Routinen

        protected override void HinweisEigenschaftGeandertAbhaengigeWerte()
        {

        }


        #endregion
    }
}
