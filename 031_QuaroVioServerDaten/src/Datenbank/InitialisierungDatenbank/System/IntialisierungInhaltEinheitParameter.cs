/*
 * Gives the inherited base class the database table name this partial class works on.
 */
using QuaroVio.Server.Daten.Basisklassen;

namespace QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System
{
	public partial class IntialisierungInhaltEinheitParameter : InitialisierungInhaltDatenbankTabelleBasis
	{
		/// <summary>
		/// Schema-qualified name: the part before the dot is the schema.
		/// </summary>
		protected override string NameTabelleDatenbank => "dpv_system.einheitdef";
	}
}
