/*
 * A list of ImportEinstellungen serialized as the collection VFPData, which the data container
 * uses to load and save the settings record.
 */
using System.Collections.Generic;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
	[System.Runtime.Serialization.CollectionDataContractAttribute(Name = "VFPData", Namespace = "")]
	public class ImportEinstellungenListe:List<ImportEinstellungen>
		{
		#region ========== Konstruktoren ==========
        public ImportEinstellungenListe()
		{
		}
		#endregion ========== Konstruktoren ==========
		}
}
