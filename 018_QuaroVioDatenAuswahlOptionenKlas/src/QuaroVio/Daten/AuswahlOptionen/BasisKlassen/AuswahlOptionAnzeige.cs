/*
 * Option that adds a WirdAngezeigt flag, serialized as wirdangezeigt under the contract
 * optionAnzeige. Like the base properties, its setter raises a change notice.
 */
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

using System.Xml.Schema;


using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Allgemein.BasisKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.BasisKlassen {
   [DataContract(Name = "optionAnzeige", Namespace = "")]
   public class AuswahlOptionAnzeige : AuswahlOption {
      private bool _wirdAngezeigt;
      [DataMember(Name = "wirdangezeigt", Order = 1)]
      public bool WirdAngezeigt {
         get { return _wirdAngezeigt; }
         set {
            _wirdAngezeigt = value;

            HinweisEigenschaftGeaendert("WirdAngezeigt");
         }
      }


   }
}
