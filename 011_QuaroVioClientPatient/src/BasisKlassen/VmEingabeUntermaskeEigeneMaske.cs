using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Client.Patient.ViewModels;
using System;

namespace QuaroVio.Client.Patient.BasisKlassen
{
	/// <summary>
	/// View model for a sub-form of a user-defined form; the edited data lives in
	/// eigeneMaskeObjekt.
	/// </summary>
	public abstract class VmEingabeUntermaskeEigeneMaske : VmEingabeUntermaskenUnabhaengigBasis
	{
		private EigeneMaske _eigeneMaske;
		/// <summary>
		/// Die für die Bearbeitung ausgewählte eigene Maske. 
		/// Dieses Property dient zum Laden eigener Masken, sofern diese in der Untermaske nicht schon bekannt ist.
		/// Z.B. für die Bearbeitung der 'letzten' eigenen Maske (ListView ganz rechts).
		/// </summary>
		public EigeneMaske eigeneMaske
		{
			get
			{
				return _eigeneMaske;
			}
			set
			{
				_eigeneMaske = value;
			}
		}

		private BasisEigeneMaske _eigeneMaskeObjekt;
		/// <summary>
		/// Die aktuell zu bearbeitende ausgewählte (vorhandene) eigene Maske.
		/// </summary>
		public BasisEigeneMaske eigeneMaskeObjekt
		{
			get
			{
				return _eigeneMaskeObjekt;
			}
			set
			{
				_eigeneMaskeObjekt = value;
			}
		}

		/// <summary>
		/// Liefert das Untersuchungsdatum als Nullable&lt;DateTime &gt;. Stellt diese Datum ins ViewModel ein.
		/// </summary>
		public DateTime? untersuchungsdatumNullable
		{
			get
			{
				return eigeneMaskeObjekt.untersuchungsdatum;
			}

			set
			{
				eigeneMaskeObjekt.untersuchungsdatum = setzeUntersuchungsdatum(eigeneMaskeObjekt.untersuchungsdatum, value, eigeneMaskeObjekt);
				this.HinweisEigenschaftGeaendert("untersuchungsdatumNullable");
			}
		}

		public EigeneMaskeReiter _reiterBearbeitung;
		public EigeneMaskeReiter reiterBearbeitung
		{
			get
			{
				return _reiterBearbeitung;
			}
			set
			{
				_reiterBearbeitung = value;
				HinweisEigenschaftGeaendert("reiterBearbeitung");
			}
		}
		/// <summary>
		/// Sets both parent references to the same VmDatenblatt; eigeneMaskeObjekt stays null here.
		/// </summary>
		public VmEingabeUntermaskeEigeneMaske(VmDatenblatt vmDatenblattUebergeordnet, EigeneMaske definitionEigeneMaske)
		{
			_vmUebergeordnet = vmDatenblattUebergeordnet;
			_vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
			eigeneMaske = definitionEigeneMaske;
		}
	}
}
