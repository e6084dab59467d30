using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Allgemein.AttributKlassen;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Erweiterungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenKontextMenue;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Kontextmenue
{
	#region Art des Kontextmenue
	/// <summary>
	/// Klasse für Kontextmenue
	/// </summary>
	[DataContract(Name = "optionKontextMenueItems", Namespace = "")]
	public class KontextmenueElement : AuswahlOption
	{
		
		/// <summary>
		/// Entries are read from XML under "optionKontextMenueItems", not "option", so this type
		/// cannot share a list file with the other options.
		/// </summary>
		private kontextmenueElemente _element;
		private string _woerterbuchAlternativ;
		private string _textAlternativ;
		private artKontextmenue _kontextmenueArt;

		/// <summary>
		/// Element (Enum-Typ) das der Option zugeordnet ist
		/// </summary>
		[DataMember(Name = "element", Order = 1)]
		public kontextmenueElemente element
		{
			get
			{
				return this._element;
			}
			set
			{
				this._element = value;
			}
		}

		/// <summary>
		/// Wörterbuch-ID, über die Text der Auswahlmöglichkeit gesucht wird
		/// </summary>
		[DataMember(Name = "woerterbuchalternativ", Order = 2)]
		[IstWoerterbucheintrag("textAlternativ", 3)]
		public string woerterbuchAlternativ
		{
			get
			{
				return this._woerterbuchAlternativ;
			}
			set
			{
				this._woerterbuchAlternativ = value;
			}
		}

		/// <summary>
		/// Alternativer Text, wenn kein Eintrag im Wörterbuch oder kein Wörterbuch vorhanden ist
		/// </summary>
		public string textAlternativ
		{
			get
			{
				return this._textAlternativ;
			}
			set
			{
				this._textAlternativ = value;
				// The change notice updates any bound menu text when the dictionary text is set
				// after loading.
				HinweisEigenschaftGeaendert("textAlternativ");
			}
		}

		/// <summary>
		/// Art des Kontextmenues (Spalte Kategorie in der Tabelle) (z.B. Hinweise)
		/// </summary>		
		[DataMember(Name = "artkontextmenue", Order = 3)]
		public artKontextmenue kontextmenueArt
		{
			get
			{
				return this._kontextmenueArt;
			}
			set
			{
				this._kontextmenueArt = value;
				HinweisEigenschaftGeaendert("kontextmenueArt");
			}
		}


		/// <summary>
		/// Konstruktor für KontextmenueElement
		/// </summary>
		public KontextmenueElement()
		{

		}
		/// <summary>
		/// Liest die DB für die artKontextmenueElement aus, Liste aller anzuzeigenden Items für das Kontextmenue
		/// </summary>
		/// <returns>KontextmenueElementListe</returns>
		public static KontextmenueElementListe ladeKontextMenue(artKontextmenue artAnzeigeKontextmenue)
		{
			return new DatenbehaelterXml<KontextmenueElementListe, KontextmenueElement>
			{
				xmlDatei = "Kontextmenue.KontextMenueItems",
				predictorElement = delegate (KontextmenueElement x)
				{
					return x.kontextmenueArt == artAnzeigeKontextmenue;
				}
			}.ladeDatensaetze();

		}
	}

	[CollectionDataContract(Name = "optionenKontextMenueItems", Namespace = "")]
	public class KontextmenueElementListe : List<KontextmenueElement>
	{
	}
	#endregion
}
