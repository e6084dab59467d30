/*
 * Provides the letterhead for the current signature as a WPF control built from XAML. The
 * letterhead archive is fetched from the server only when Briefkopf.xaml is missing in a
 * per-signature temp folder, and it is unpacked there. ladeBriefkopf rewrites image sources to
 * point into that folder, checks the markup against a block list and loads it with XamlReader.
 * loescheBriefkopf empties the folder so the next load fetches again, and importiereBriefkopf
 * sends a local archive file to the server.
 */
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using System;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;

namespace QuaroVio.Proxy.BriefkopfFunktionen
{
	public class Briefkopf
	{
		#region Variablen

		private Signatur _signaturEinrichtung;
		private string _pfadTemporaer;

		#endregion Variablen

		#region Konstruktor

		public Briefkopf(Signatur signatur)
		{
			_signaturEinrichtung = signatur;
			// For a signature whose folder name is S, the cache lives in
			// <temp>\DPVGrafik\S\Briefkopf.
			_pfadTemporaer = Path.Combine(Path.GetTempPath(), "DPVGrafik", _signaturEinrichtung.HoleOrdnerSignatur(), "Briefkopf");
		}

		#endregion Konstruktor

		#region Funktionen

		private void ladeBriefkopfVonServer()
		{
			using (MemoryStream speicherStrom = ServerStatisch.funktionenClient.ladeBriefkopf(_signaturEinrichtung))
			{
				speicherStrom.Seek(0, SeekOrigin.Begin);

				if (!System.IO.Directory.Exists(_pfadTemporaer))
				{
					System.IO.Directory.CreateDirectory(_pfadTemporaer);
				}

				// The trailing separator keeps a sibling folder such as Briefkopf2 from passing
				// the StartsWith test below.
				string basisPfad = Path.GetFullPath(_pfadTemporaer);
				if (!basisPfad.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
				{
					basisPfad += Path.DirectorySeparatorChar;
				}

				using (ZipArchive archiv = new(speicherStrom))
				{
					foreach (ZipArchiveEntry eintrag in archiv.Entries)
					{
						string pfad = Path.GetFullPath(Path.Combine(_pfadTemporaer, eintrag.FullName));
						// Entries whose resolved path, after any .. segments, lies outside the
						// cache folder are skipped; the others overwrite existing files.
						if (!pfad.StartsWith(basisPfad, StringComparison.OrdinalIgnoreCase))
						{
							continue;
						}
						eintrag.ExtractToFile(pfad, true);
					}
				}
			}
		}

		/// <summary>
		/// Lädt den aktuellen Briefkopf für die aktuelle Ansicht
		/// </summary>
		/// <returns>Briefkopf basis</returns>
		public BriefKopfBasis ladeBriefkopf()
		{
			string pfad = Path.Combine(_pfadTemporaer, "Briefkopf.xaml");

			if (!System.IO.File.Exists(pfad))
			{
				ladeBriefkopfVonServer();
			}

			StreamReader sr = new(pfad);
			string text = sr.ReadToEnd();
			sr.Close();

			// Every Source=" value gets the cache folder as a prefix, so relative image names
			// resolve to the unpacked files.
			text = text.Replace("Source=\"", "Source=\"" + _pfadTemporaer + "\\");
			text = text.Replace("\\", "\\\\"); //Zeilenumbrüche werden verändert und deshalb müssen diese wieder geändert werden

			// Runs before XamlReader.Load, so blocked markup throws InvalidDataException before
			// any object is created.
			pruefeMarkup(text);

			UserControl uc = (UserControl)XamlReader.Load(XmlReader.Create(new System.IO.StringReader(text)));

			BriefKopfBasis briefkopf = new()
			{
				Content = uc.Content,
			};

			briefkopf.ladeBilder();

			return briefkopf;
		}

		/// <summary>
		/// Matched against the part of an element or attribute name before the first dot, so
		/// ObjectDataProvider.ObjectType matches while Grid.Row does not.
		/// </summary>
		private static readonly string[] _gesperrteTypen = { "ObjectDataProvider", "XmlDataProvider", "Code", "FactoryMethod", "Arguments", "Frame", "WebBrowser" };

		private static void pruefeMarkup(string text)
		{
			using XmlReader leser = XmlReader.Create(new System.IO.StringReader(text));
			while (leser.Read())
			{
				if (leser.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				string element = leser.LocalName;
				pruefeName(element);
				while (leser.MoveToNextAttribute())
				{
					pruefeName(leser.LocalName);
					// Namespace declarations are attributes too, so any xmlns mapping that names a
					// clr-namespace or an assembly is rejected, as is a ResourceDictionary Source.
					if (leser.Value.IndexOf("clr-namespace:", StringComparison.OrdinalIgnoreCase) >= 0
						|| leser.Value.IndexOf("assembly=", StringComparison.OrdinalIgnoreCase) >= 0
						|| (element == "ResourceDictionary" && leser.LocalName == "Source"))
					{
						throw new InvalidDataException("Briefkopf enthält nicht zulässige Angaben: " + leser.Name);
					}
				}
			}
		}

		private static void pruefeName(string name)
		{
			if (Array.IndexOf(_gesperrteTypen, name.Split('.')[0]) >= 0)
			{
				throw new InvalidDataException("Briefkopf enthält nicht zulässige Elemente: " + name);
			}
		}

		public void loescheBriefkopf()
		{
			if (System.IO.Directory.Exists(_pfadTemporaer))
			{
				// Only files directly in the folder are removed; a failed delete is written to the
				// test output and the loop goes on.
				foreach (string datei in System.IO.Directory.EnumerateFiles(_pfadTemporaer, "*.*"))
				{
					try
					{
						if (System.IO.File.Exists(datei))
						{
							System.IO.File.Delete(datei);
						}
					}
					catch
					{
						Allgemein.Funktionen.Ausgaben.Testausgabe.schreibeZeile("Fehler beim Löschen " + datei);
					}
				}
			}
		}

		public void importiereBriefkopf(string pfadZuImportdatei)
		{
			MemoryStream speicherStrom = new();
			using (FileStream fs = new(pfadZuImportdatei, FileMode.Open))
			{
				fs.Seek(0, SeekOrigin.Begin);
				fs.CopyTo(speicherStrom);
			}

			ServerStatisch.funktionenClient.importiereBriefkopf(speicherStrom);

			speicherStrom.Close();
		}

		#endregion Funktionen
	}
}
