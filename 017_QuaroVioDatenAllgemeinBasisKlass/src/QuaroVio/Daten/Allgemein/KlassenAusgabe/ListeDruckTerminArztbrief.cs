using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Allgemein.KlassenAusgabe
{
    /// <summary>
    /// Druckliste der Arztbriefe
    /// </summary>
    public class ListeDruckTerminArztbrief : List<DruckTerminArztbrief>
    {
        /// <summary>
        /// Holt den Eintrag der Druckliste
        /// </summary>
        /// <param name="idDruckliste">ID des Eintrags in der Druckliste</param>
        /// <returns>Der Eintrag oder null, wenn keiner die ID hat</returns>
        public DruckTerminArztbrief HoleEintrag(Guid idDruckliste)
        {
            return this.FirstOrDefault(x => x.idDruckliste == idDruckliste);
        }
    }
}
