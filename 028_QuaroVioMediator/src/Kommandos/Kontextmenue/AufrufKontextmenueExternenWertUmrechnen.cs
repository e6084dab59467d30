/*
 * Opens a unit conversion window for the number in the context menu's input element and writes the
 * converted value back through setzeWertIntern. HbA1c uses its own view model, which carries the
 * lab record. When that dialog is confirmed, its external mean and standard deviation are copied
 * into the record and the record is flagged as set through the context menu. Every other unit uses
 * the general view model with the field label.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEinheitendefinition;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster.Kontextmenue;
using QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using QuaroVio.Daten.Funktionen.Einheitentabellen;
using QuaroVio.Mediator.Kommandos.Basisklassen;
using System;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos.Kontextmenue {
	using Kontextmenue = QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue;
	
	public class AufrufKontextmenueExternenWertUmrechnen : AufrufKontextMenueBasis
	{
	
		public AufrufKontextmenueExternenWertUmrechnen(Kontextmenue kontextmenue, UIElement uiElement) : base(kontextmenue, uiElement) 
		{}
	
		public void aufrufExternenWertUmrechnen(Einheitendefinition einheitendefinition, DateTime untersuchungsdatum, LaborZusatz untersuchungLabor, string beschriftung)
		{
			// Stays 0 when the element is not exactly a TextBoxBasis (the type check excludes
			// subclasses) or when its text does not parse as a number in the current culture; for
			// example, "abc" gives 0.
			double wertUmrechnen = 0;
			if (_eingabeElement.GetType().Equals(typeof(TextBoxBasis))) 
			{
				double.TryParse(((TextBoxBasis)_eingabeElement).Text, out wertUmrechnen);
			}
		
			VmKontextmenueUmrechnen vmKontextmenueUmrechnen;
			// HbA1c gets its own view model carrying the lab record.
			if (_kontextMenue.einheit.Equals(einheitendefinitionParameter.HbA1c)) 
			{
				vmKontextmenueUmrechnen = new VmKontextmenueUmrechnenHbA1c(_kontextMenue.einheit, einheitendefinition, wertUmrechnen, untersuchungsdatum, untersuchungLabor);
			}
			else 
			{
				vmKontextmenueUmrechnen = new VmKontextmenueUmrechnen(_kontextMenue.einheit, einheitendefinition, wertUmrechnen, untersuchungsdatum, beschriftung);
			}

			FnstrKontextmenueUmrechnen fenster = new FnstrKontextmenueUmrechnen();
			fenster.DataContext = vmKontextmenueUmrechnen;
			fenster.ShowDialog();
		
			if (vmKontextmenueUmrechnen.dialogErgebnis.GetValueOrDefault()) 
			{
				// The external reference values are copied only on confirmation and only when a
				// lab record was passed; the as-cast yields null for any other view model type and
				// skips the copy.
				if (_kontextMenue.einheit.Equals(einheitendefinitionParameter.HbA1c) && untersuchungLabor != null) 
				{
					VmKontextmenueUmrechnenHbA1c hba1cKontextmenue = vmKontextmenueUmrechnen as VmKontextmenueUmrechnenHbA1c;
					if (hba1cKontextmenue != null) 
					{
						untersuchungLabor.HbA1cExternMittelwert = hba1cKontextmenue.HbA1cNormalbereichExtern.mittelwert;
						untersuchungLabor.HbA1cExternStandardabweichung = hba1cKontextmenue.HbA1cNormalbereichExtern.standardabweichung;
						untersuchungLabor.WertHbA1cUeberKontextmenue = true;
					}
				}
			}
			// Runs on every path, cancel included; the dialog result travels with the converted
			// value as text, formatted with ToString in the current culture.
			setzeWertIntern(vmKontextmenueUmrechnen.dialogErgebnis, vmKontextmenueUmrechnen.umgerechneterWert.ToString());
		}
	}
}
