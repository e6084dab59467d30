using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;


namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Hintergrund
{
	#region Profile Hintergrundbild

	/// <summary>
	/// Klasse zur Definition der relevanten Felder bzw. Benutzerelemente (enum) je Profil des Hintergrundbilds (Abbildung 2-66)
	/// </summary>
	[DataContract(Name = "optionProfil", Namespace = "")]
	public class ProfileHintergrundFelder : AuswahlOption
	{
		private int _profil;
		private int _schluesselFeld;

		
		/// <summary>
		/// Laufende Nummer des Profils (Tabelle 2-29)
		/// </summary>
		[DataMember(Name = "profil", Order = 1)]
		public int profil
		{
			get
			{
				return this._profil;
			}
			set
			{
				this._profil = value;
			}
		}

		/// <summary>
		/// Schlüssel des Hintergrundbildelements (Benutzerelementes) gemäß Tabelle 2-29
		/// </summary>
		[DataMember(Name = "schluesselfeld", Order = 2)]
		public int schluesselFeld
		{
			get
			{
				return this._schluesselFeld;
			}
			set
			{
				this._schluesselFeld = value;
			}
		}

		/// <summary>
		/// Ladeliste in Abhängigkeit des spezifischen Profils
		/// </summary>
		/// <param name="idProfil">Die Profil-ID (pro Versorgungsprogramm unterschiedlich)</param>
		public static ProfileHintergrundFelderListe ladeListe(int idProfil)
		{
			return new DatenbehaelterXml<ProfileHintergrundFelderListe, ProfileHintergrundFelder>
			{
				predictorElement = delegate (ProfileHintergrundFelder x)
				{
					return x.profil == idProfil;
				},
				xmlDatei = "Hintergrund.ProfileHintergrundFelder"
			}.ladeDatensaetze();
		}
	}

	/// <summary>
	/// Liste der relevanten Felder je Profil
	/// </summary>
	[CollectionDataContract(Name = "optionenProfil", Namespace = "")]
	public class ProfileHintergrundFelderListe : List<ProfileHintergrundFelder>
	{
		/// <summary>
		/// Prüfe ob die Liste den Schlüssel enthält
		/// Eigenschaft gibt true zurück, wenn der Schlüssel mindestens einmal in der Liste enthalten ist
		/// </summary>
		/// <param name="id">Die zu prüfende ID für das Element</param>
		public bool enthaeltSchluessel(int id)
		{
			return (from x in this
					where x.schluesselFeld == id
					select x).Count() > 0;
		} 
	}

	#endregion
}
