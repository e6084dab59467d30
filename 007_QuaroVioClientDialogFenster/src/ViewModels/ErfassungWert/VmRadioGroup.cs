using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.NachfrageEinzelwertRadioGroup;
using System.Collections.Generic;

namespace QuaroVio.Client.DialogFenster.ViewModels.ErfassungWert
{
	/// <summary>
	/// ViewModel für RadioGoup Anfragen zu Unterbrechung Schulung
	/// </summary>
	public class VmRadioGroup : VmErfassungWertBasis
	{
		#region Eigenschaften
		#region private Felder
		private NachfrageRadioGroup _ausgewaehlteOption;
		private NachfrageRadioGroupListe _listeOptionen;
		#endregion

#nullable enable
		/// <summary>
		/// ausgewählte Option vom Typ NachfrageRadioGroup
		/// </summary>
		public NachfrageRadioGroup? AusgewaehlteOption
		{
			get { return _ausgewaehlteOption; }
			set
			{
				_ausgewaehlteOption = value;
				HinweisEigenschaftGeaendert(nameof(AusgewaehlteOption));
			}
		}
		/// <summary>
		/// resultierende Liste der Optionen
		/// </summary>
		public NachfrageRadioGroupListe ListeOptionen
		{
			get { return _listeOptionen; }
			private set
			{
				_listeOptionen = value;
				HinweisEigenschaftGeaendert(nameof(ListeOptionen));
			}
		}
#nullable restore
		#endregion

		#region Konstruktoren
		/// <summary>
		/// konkreter Konstuktor der Viewmodel-Klasse
		/// </summary>
		/// <param name="beschriftung">Beschriftung des Fensters</param>
		/// <param name="ArtNachfrageRadioGroup">Art der Nachfrage</param>
		/// <param name="listeErsetungenAntworten">Liste der Ersetzungen für Antwort</param>
		public VmRadioGroup(string beschriftung, AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup ArtNachfrageRadioGroup, List<string> listeErsetungenAntworten) : base(beschriftung)
		{
			// Options are loaded by type and filled with the given replacement texts. No option is
			// preselected, so confirmation waits for a user choice.
			ListeOptionen = NachfrageRadioGroup.ladeListe(ArtNachfrageRadioGroup, listeErsetungenAntworten);
		}
		#endregion

		#region Methoden
		protected override bool kannAusgewaehltWerden()
		{
			// Confirmation stays blocked until an option is chosen.
			return AusgewaehlteOption != null;
		}
		#endregion 

	}	
}
