using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Markup;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
	/// <summary>
	/// Stellt eine Eingabe für eine Auswahlliste zur Verfügung, welche den Suchvergleich bestimmt.
	/// Es wird eine weitere Eingabe für eine Zeichenkette sowie eine Auswahlliste als Unterauswahl bereitgestellt.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "PatientengruppeElementWeiteresFeld", Namespace = "")]
	public class PatientengruppeElementWeiteresFeld : PatientengruppeElementBasis
	{
		/// <summary>
		/// This element contributes no search condition and no display text.
		/// </summary>
		protected override string erstelleKriteriumSuche()
		{
			return string.Empty;
		}
				
		/// <summary>
		/// Always reports its content as invalid.
		/// </summary>
		protected override bool istInhaltOkay()
		{
			return false;
		}
		
		protected override string erstelleTextFuerAnzeige()
		{
			return string.Empty;
		}

        protected override void bearbeitungNachLaden()
		{			
		}
	}
}
