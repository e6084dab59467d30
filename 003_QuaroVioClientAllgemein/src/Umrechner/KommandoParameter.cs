/*
 * Empty class whose constructor only calls the base constructor.
 */
namespace QuaroVio.Client.Allgemein.Umrechner {

    public class KommandoParameter {

        #region Konstruktor
        
        public KommandoParameter() : base() {

        }

        #endregion

    }

}
