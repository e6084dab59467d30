using System.IO;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.BasisKlassen;

namespace QuaroVio.Daten.Datenstrukturen
{
	/// <summary>
	/// Word-Dokument (Arztbriefvorlage) auf Server oder Client
	/// </summary>
	public class Worddokument : DateipfadBasis
	{
		/// <summary>
		/// Länge des Länderkürzels am Ende des Vorlagennamens, z. B. "_de"
		/// </summary>
		private const int LAENGELAENDERKUERZEL = 3;

		public Worddokument()
		{
		}

		public Worddokument(string dateiname)
		{
			Dateiname = dateiname;
		}

		public Worddokument(string dateiname, string pfadAbsolut)
		{
			Dateiname = dateiname;
			PfadAbsolut = pfadAbsolut;
		}

		/// <summary>
		/// Zusatz für den Namen einer Kopie (Wörterbuch wbKopie)
		/// </summary>
		public string HoleSuffixKopie()
		{
			return SprachDateien.ladeZeichenKetten("wbKopie");
		}

		/// <summary>
		/// Hängt den Zusatz (ab Zähler 1 mit Zähler) an den Namen vor der Endung an:
		/// "Brief.docx" → "Brief_Kopie.docx", "Brief_Kopie_2.docx"
		/// </summary>
		public string FuegeSuffixAn(string dateiname, int zaehler, string suffix)
		{
			string zusatz = "_" + suffix;

			if (zaehler > 0)
			{
				zusatz += "_" + zaehler.ToString();
			}

			return Path.GetFileNameWithoutExtension(dateiname) + zusatz + Path.GetExtension(dateiname);
		}

		/// <summary>
		/// Nummer der Kopie aus dem Dateinamen (Gegenstück zu FuegeSuffixAn):
		/// "Brief_Kopie.docx" → "1", "Brief_Kopie_2.docx" → "2", ohne Zusatz leer
		/// </summary>
		public string ErmittleNummerKopie()
		{
			string name = DateinameOhneEndung ?? string.Empty;
			string zusatz = "_" + HoleSuffixKopie();

			if (name.EndsWith(zusatz))
			{
				return "1";
			}

			int position = name.LastIndexOf(zusatz + "_");
			if (position >= 0)
			{
				string zaehler = name.Substring(position + zusatz.Length + 1);
				if (int.TryParse(zaehler, out _))
				{
					return zaehler;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Name der Vorlage ohne Länderkürzel und Endung
		/// </summary>
		public string EntferneLaenderkuerzel()
		{
			return EntferneZeichenHinten(LAENGELAENDERKUERZEL);
		}
	}
}
