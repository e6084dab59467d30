/*
 * Shows the change history of one input field for a patient and an examination date. Both public
 * entry points pass three things to a shared private method: the name of a history loader and two
 * delegates, one that loads the currently stored value and one that builds the field label.
 * General fields and lab values differ only in those three inputs. The shared method reads the
 * current input, resolves the date attribute and loads the history. It then formats the previous
 * value and opens the history window, or shows an information message when no change is recorded.
 */
using QuaroVio.Allgemein.AttributKlassen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster.Kontextmenue;
using QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using QuaroVio.Mediator.Kommandos.Basisklassen;
using System;
using System.Reflection;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos.Kontextmenue
{
	using Kontextmenue = QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue;

	public class AufrufKontextmenueAenderungshistorie : AufrufKontextMenueBasis
	{
	
		/// <summary>
		/// Set by setzeDatumAttribut; when non-null the field counts as a date, which turns on date
		/// formatting in ladeBisherigenWert and is passed to ladeDaten as a flag.
		/// </summary>
		private IstDatumAttribute _datumAttribute;
	
		public AufrufKontextmenueAenderungshistorie(Kontextmenue kontextmenue, UIElement uiElement, string einheit, Stamm stamm) : base(kontextmenue, uiElement, einheit, null, stamm)
		{}
	
		public void aufrufAenderungshistorie (DateTime untersuchungsdatum)
		{
			//Funktionsdelegaten an allgemeinen Aufruf uebergeben, um generischen Aufruf zu ermoeglichen
			Func<DateTime, string> funktionLadeBisherigerWert = ladeBisherigenWert;
			Func<string> funktionHoleBeschriftungMerkmalKontextmenue = LadeBeschriftungKontextmenue;
			AufrufAenderungshistorie(untersuchungsdatum, "ladeaenderungshistorie", funktionLadeBisherigerWert, funktionHoleBeschriftungMerkmalKontextmenue);	
		}
		
		public void aufrufAenderungshistorieLaborwerte(DateTime untersuchungsdatum)
		{
			//Funktionsdelegaten an allgemeinen Aufruf uebergeben, um generischen Aufruf zu ermoeglichen
			Func<DateTime, string> funktionLadeBisherigerWert = ladeBisherigenWertLaborwert;
			Func<string> funktionHoleBeschriftungMerkmalKontextmenue = LadeBeschriftungKontextmenueLaborwert;
			AufrufAenderungshistorie(untersuchungsdatum, "ladeaenderungshistorielabor", funktionLadeBisherigerWert, funktionHoleBeschriftungMerkmalKontextmenue);	
		}
		
		private void AufrufAenderungshistorie(DateTime untersuchungsdatum, string funktionLadeDatenAenderunghistorie, Func<DateTime, string> funktionLadeBisherigerWert, Func<string> funktionHoleBeschriftungMerkmalKontextmenue) 
		{
			setzeBisherigeEingabe();
		
			// Without a database field name, nothing is loaded and neither a window nor a message
			// appears.
			if (_datenbankNameAttribut != null) 
			{
				// Must run before funktionLadeBisherigerWert is called, because ladeBisherigenWert
				// reads _datumAttribute.
				setzeDatumAttribut();
			
				// The table and extra-field names from the context menu definition are passed to
				// ladeDaten unchanged.
				string nameNeueTabelle = _kontextMenue.HoleNameAlteTabelle();
				string nameNeuesFeld = _kontextMenue.HoleNameZusatzFeld();
			
				AenderungsHistorieListe listeAenderungshistorie = AenderungsHistorie.ladeDaten(funktionLadeDatenAenderunghistorie,
					_stamm.patnummer, untersuchungsdatum, _datenbankNameAttribut.Name, _tabelle, nameNeueTabelle, nameNeuesFeld, 
					_datumAttribute != null, _optionAuswahlListe, _anzeigePfad);
			
				string bisherigerDatenwert = funktionLadeBisherigerWert(untersuchungsdatum);
				if (_optionAuswahlListe != null) 
				{
					// With a selection list, the raw stored value is replaced by its display text
					// so it matches how the history entries are shown.
					bisherigerDatenwert = AuswahlOption.holeAnzeigeAenderungshistorieDatenbank(_optionAuswahlListe, _anzeigePfad, bisherigerDatenwert);
				}
			  
				// An empty history only produces an information message with the field label
				// inserted; the label delegate is called once on either path.
				if (listeAenderungshistorie.Count > 0)
				{
					string beschriftungMerkmalKontextmenue = funktionHoleBeschriftungMerkmalKontextmenue();
				 
					VmKontextMenueAenderungsHistorie vmKontextmenue = new VmKontextMenueAenderungsHistorie(_stamm, untersuchungsdatum, beschriftungMerkmalKontextmenue, bisherigerDatenwert, _eingegebenerWert, listeAenderungshistorie);
					FnstrKontextMenueAenderungsHistorie fnstr = new FnstrKontextMenueAenderungsHistorie();
				
					fnstr.DataContext = vmKontextmenue;
				
					fnstr.ShowDialog();
				}
				else 
				{
					MeldungInformation.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbAenderungKeineDokumentiert", funktionHoleBeschriftungMerkmalKontextmenue()));
				}
			}
		}
	
		private string ladeBisherigenWert(DateTime untersuchungsdatum) 
		{
			string wert = string.Empty;
			// Returns an empty string when no single value is stored for this patient, date, field
			// and table.
			Einzelwert einzelwert = Einzelwert.ladeEinzelwert(_stamm.patnummer, untersuchungsdatum, _datenbankNameAttribut.Name, _tabelle);
			
			if (einzelwert != null) 
			{
				wert = einzelwert.wert;
			
				if (_datumAttribute != null) 
				{
					DateTime datum;
					
					// A value that parses as a date is reformatted to the current culture's short
					// date pattern; text that does not parse is returned as stored.
					if (DateTime.TryParse(wert, out datum)) 
					{
						wert = datum.ToShortDateString();
					}
				}
			}
		
			return wert;
		}
	
		private string ladeBisherigenWertLaborwert(DateTime untersuchungsdatum)
		{
			// Loads the lab examination record for the patient and date, then reads the value
			// whose name is the context menu's extra field.
			LaborUntersuchung datensatzUntersuchung = LaborUntersuchung.ladeDatensatz(_stamm, untersuchungsdatum, _stamm.signatur, false);
			
			return datensatzUntersuchung.HoleWertLaborwert(_kontextMenue.HoleNameZusatzFeld());
		}
	
		private string LadeBeschriftungKontextmenue()
		{
			return _beschriftungMerkmal;
		}

		/// <summary>
		/// Uses the extra field name as the label; if it parses as an artLaborwert and the
		/// dictionary has a non-empty entry for it, that entry is used instead, otherwise the raw
		/// name is kept.
		/// </summary>
		private string LadeBeschriftungKontextmenueLaborwert()
		{
			string beschriftung = _kontextMenue.HoleNameZusatzFeld();
			artLaborwert wert;
			
			if (Enum.TryParse(beschriftung, out wert)) 
			{
				string eintragWoerterbuch = SprachDateien.ladeWoerterbuchEintragAusEnum(wert);
				if (string.IsNullOrEmpty(eintragWoerterbuch)) 
				{
					return beschriftung;
				}
				else 
				{
					return eintragWoerterbuch;
				}
			}
			else 
			{
				return beschriftung;
			}
		}
	
		protected void setzeDatumAttribut()
		{
			// The lookup ignores inherited attributes; the result is null when the property has no
			// IstDatumAttribute.
			_datumAttribute = _eigenschaft.GetCustomAttribute<IstDatumAttribute>(false);
		}	
	}
}
