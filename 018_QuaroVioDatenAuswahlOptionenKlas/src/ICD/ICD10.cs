using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.ICD
{
	#region ICD-10 Klasse

	/// <summary>
	/// Klasse für ICD-Klasse
	/// </summary>
	[DataContract(Name = "option", Namespace = "")]
	public class ICD10 : AuswahlOption
	{
		private string _schluesselICD;
		private string _diagnose;
		private string _icdVersion;
		
		/// <summary>
		/// ICD-Schlüssel der Diagnose
		/// </summary>
		[DataMember(Name = "schluesselicd", Order = 1)]
		public string schluesselICD
		{
			get
			{
				return this._schluesselICD;
			}
			set
			{
				this._schluesselICD = value;
			}
		}
		
		/// <summary>
		/// Diagnose als Freitext
		/// </summary>
		[DataMember(Name = "diagnose", Order = 2)]
		public string diagnose
		{
			get
			{
				return this._diagnose;
			}
			set
			{
				this._diagnose = value;
			}
		}

		/// <summary>
		/// Version des ICD-Schlüssels
		/// </summary>
		public string icdVersion
		{
			get
			{
				return this._icdVersion;
			}
			set
			{
				this._icdVersion = value;
				HinweisEigenschaftGeaendert("icdVersion");
			}
		}
		/// <summary>
		/// Nachricht "Freitext (ICD-Version/Schlüssel)" zurückgeben
		/// </summary>
		public string AnzeigeICDDiagnoseFreitext
		{
			get
			{
				return this.diagnose + " (" + this.icdVersion + "/" + this.schluesselICD + ")";
			}
		}

		/// <summary>
		/// Konstruktor für ICD10
		/// </summary>
		public ICD10()
		{

		}

		/// <summary>
		/// Funktion zum Laden der ICD10-Liste
		/// </summary>
		/// <param name="sprache">Sprache der ICD10-Liste</param>
		public static ICD10Liste ladeListe(string sprache)
		{
			return new DatenbehaelterXml<ICD10Liste, ICD10>()
			{
				xmlDatei = ermittleXMLDateiname(sprache)
			}.ladeListe();
		}

		/// <summary>
		/// Funktion zum Laden der ICD-Version (Untergliederung)
		/// </summary>
		/// <param name="sprache">Sprache der ICD10-Liste</param>
		public static string holeICDVersion(string sprache)
		{
			return new DatenbehaelterXml<ICD10Liste, ICD10>()
			{
				xmlDatei = ermittleXMLDateiname(sprache)
			}.ladeOption("version");
		}

		/// <summary>
		/// Xml-Datei für die jeweilige Sprache holen (ohne Endung, die hängt der Datenbehälter an)
		/// </summary>
		private static string ermittleXMLDateiname(string sprache)
		{
			return System.IO.Path.GetFileNameWithoutExtension(SprachAbhaengigeFunktionen.holeNameRessourceSprachabhaengig(sprache, "QuaroVio.Allgemein", "QuaroVio.Allgemein.Ressourcen.SystemXML", "ICD.ICD10_#<?>#", ".xml"));
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class ICD10Liste : List<ICD10>
	{
		public ICD10Liste()
		{
		}
		/// <summary>
		/// Methode ICD-Schlüssel oder -Krankheit suchen
		/// hinweis in der Funktion  string tolower wird die ANWENDUNGS-SPRACHE verwendet
		/// </summary>
		/// <param name="suchbegriff"></param>
		/// <returns></returns>
		public ICD10Liste sucheEintrag(string suchbegriff)
		{
			if (string.IsNullOrEmpty(suchbegriff))
			{
				return this;
			}
			return konvertiereICD10Liste(FindAll(delegate (ICD10 icd)
			{
				return icd.schluesselICD.ToLower().Contains(suchbegriff.ToLower()) || icd.diagnose.ToLower().Contains(suchbegriff.ToLower());
			}));
		}

		/// <summary>
		/// Methode ICD-Schlüssel suchen
		/// </summary>
		/// <param name="icdSchluessel">Gesuchter ICD-Schlüssel oder Teil davon</param>
		public ICD10Liste sucheEintragICDSchluessel(string icdSchluessel)
		{
			if (string.IsNullOrEmpty(icdSchluessel))
			{
				return this;
			}
			return konvertiereICD10Liste(FindAll(delegate (ICD10 icd)
			{
				return icd.schluesselICD.ToLower().Contains(icdSchluessel.ToLower());
			}));
		}

		/// <summary>
		/// Von einer <c>System.Collections.Generic.List<ICD10></c> in eine ICD10Liste konvertieren
		/// </summary>
		/// <param name="liste">System.Collections.Generic.List<ICD10></param>
		/// <returns>ICD10Liste</returns>
		public static ICD10Liste konvertiereICD10Liste(System.Collections.Generic.List<ICD10> liste)
		{
			ICD10Liste listeKonvertiert = new ICD10Liste();
			foreach (ICD10 icd10 in liste)
			{
				listeKonvertiert.Add(icd10);
			}
			return listeKonvertiert;
		}
	}
	#endregion
}
