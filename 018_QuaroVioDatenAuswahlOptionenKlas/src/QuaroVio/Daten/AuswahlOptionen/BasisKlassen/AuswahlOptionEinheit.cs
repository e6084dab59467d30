/*
 * Option that adds a unit: a unit parameter and a language-file key for the unit, both serialized,
 * plus an Einheit object and a display text. The display text comes from the key through
 * SprachDateien.ladeZeichenKetten. Setting einheitParameter raises no change notice, unlike
 * einheit and einheitTextFix.
 */
using System.Runtime.Serialization;

using System.Xml.Schema;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;

using QuaroVio.Allgemein.AttributKlassen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEinheitendefinition;

namespace QuaroVio.Daten.AuswahlOptionen.BasisKlassen {
   [DataContract(Name = "option", Namespace = "")]
   public class AuswahlOptionEinheit : AuswahlOption {
      private einheitendefinitionParameter _einheitParameter;
      [DataMember(Name = "einheitfeld", Order = 1)]
      public einheitendefinitionParameter einheitParameter {
         get { return _einheitParameter; }
         set { _einheitParameter = value; }
      }


      private string _woerterbuchEinheit;

      /// <summary>
      /// Setting the key also extends einheitTextFix with the translated text of the new key.
      /// </summary>
      [DataMember(Name = "woerterbucheinheit", Order = 2)]
      public string woerterbuchEinheit {
         get { return _woerterbuchEinheit; }
         set {
            _woerterbuchEinheit = value;
            einheitTextFix += QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(woerterbuchEinheit);
         }
      }

      private Einheit _einheit;

      public Einheit einheit {
         get { return _einheit; }
         set {
            _einheit = value;
            HinweisEigenschaftGeaendert("einheit");
         }
      }


      private string _einheitText;
      public string einheitTextFix {
         get { return _einheitText; }
         set {
            _einheitText = value;
            HinweisEigenschaftGeaendert("einheitTextFix");
         }
      }



      /// <summary>
      /// Replaces einheitTextFix with the translation of woerterbuchEinheit, or with empty text
      /// when the key is empty or null.
      /// </summary>
      protected void setzeEinheitText() {
         if (!string.IsNullOrEmpty(woerterbuchEinheit)) {
            einheitTextFix = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(woerterbuchEinheit);
         }
         else {
            einheitTextFix = string.Empty;
         }
      }

      private void setzeEinheit(einheitendefinitionParameter einheitParameter) {

      }
   }
}
