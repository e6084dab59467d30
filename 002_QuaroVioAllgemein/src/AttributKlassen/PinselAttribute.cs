using QuaroVio.Allgemein.Funktionen;
using System;
using System.Windows.Media;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Attribut, um einem Eintrag des Wörterbuchs ein Pinsel zuzuweisen
	/// </summary>
	[AttributeUsage( AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Class, Inherited = false, AllowMultiple = false )]
	public class PinselAttribute : Attribute
	{
		/// <summary>
		/// Loaded once, when the attribute instance is created by reflection.
		/// </summary>
		SolidColorBrush _pinsel;
		/// <summary>
		/// Enthält den Pinsel
		/// </summary>
		public SolidColorBrush pinsel { get => _pinsel; set => _pinsel = value; }

		/// <summary>
		/// Weißt einem Wörterbucheintrag den gewünschen Pinsel zu
		/// </summary>
		/// <param name="strPinsel">Farbe als String (entsprechend der Pinselfarben in Styles.xaml)</param>
		public PinselAttribute ( string strPinsel )
		{
			// The name must match a brush resource; what happens with an unknown name depends on
			// ladeRessource.
			pinsel = SprachDateien.ladeRessource<SolidColorBrush>( strPinsel );
		}
	}
}
