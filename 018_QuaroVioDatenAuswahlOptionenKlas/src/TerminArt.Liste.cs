using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
   /// <summary>
   /// enthält die Liste der für einen Termin vorhandenen Termin-arten (Ambulant, stationär, Telemedizin oder Untermaskenaufruf)
   /// </summary>
   [CollectionDataContract(Name = "optionenTerminart", Namespace = "")]
   public class TerminArtListe : List<TerminArt>
   {
      #region public-Methoden
      /// <summary>
      /// The stored value comes from the enum member value attribute. Remove does nothing if no
      /// entry matches, including the null it gets then.
      /// </summary>
      public void entferneElement(QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf.artUntersuchung artUntersuchung)  // z.B. zum Löschen von Untermaskenaufruf
        {
            string speicherwert = SprachDateien.ladeEnumMemberWert(artUntersuchung);
            TerminArt terminart = this.Where(x => x.speicherWert == speicherwert).FirstOrDefault();
            Remove(terminart);
        }

        public TerminArtListe()
        { }


      #endregion
   }

}
