/*
 * Forwards a percentile lookup to the server, reordering the arguments to field, value, age, sex.
 */
using System.Xml.Serialization;

namespace QuaroVio.Proxy.Funktionen
{
	public class Percentile
	{
		#region Funktionen

		public static string ladePercentil(string geschlecht, double alter, string feld, double wert)
		{
			return ServerStatisch.funktionenClient.ladePercentil(feld, wert, alter, geschlecht);
		}
	}

	#endregion Funktionen
}
