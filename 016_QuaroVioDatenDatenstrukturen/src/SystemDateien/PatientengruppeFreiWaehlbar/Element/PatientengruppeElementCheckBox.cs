/*
 * Checkbox criterion whose search expression is abfrageBedingung exactly as configured, whose
 * content always counts as valid, whose label takes no colon, and whose display text is
 * kriteriumSucheText.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
	/// <summary>
	/// Stellt eine Eingabe für eine Auswahlliste zur Verfügung, welche den Suchvergleich bestimmt.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "PatientengruppeElementCheckBox", Namespace = "")]
	public class PatientengruppeElementCheckBox : PatientengruppeElementBasis
	{
		protected override string erstelleKriteriumSuche()
		{
			// No placeholder substitution happens here, so any §feld§ or §eingabe§ in
			// abfrageBedingung stays as written.
			return this.abfrageBedingung;
		}

		protected override bool istInhaltOkay()
		{
			return true;
		}

		protected override bool doppelPunktFuerBeschriftungNotwendig()
		{
			return false;
		}

		protected override string erstelleTextFuerAnzeige()
		{
			return kriteriumSucheText;
		}

        protected override void bearbeitungNachLaden()
		{
		}
	}
}
