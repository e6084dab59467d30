/*
 * Defines the XML exchange record passed to VFP programs, together with its list form.
 * DataContractSerializer writes the record as element austausch in the empty namespace, with
 * members in their Order from 1 to 23. EmitDefaultValue false leaves out null strings and a
 * filterJahr of 0. Most members are plain backed fields. anwender, dpvversion, dpvsignatur and
 * computername are instead computed in their getters from the running WPF application's Properties
 * or the environment on every read, and they ignore incoming values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Windows = System.Windows;
using Aw = QuaroVio.Allgemein.BasisKlassen;
using Auflistung = QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.FoxProZugriff
{
	/// <summary>
	/// Klasse für den Austausch mit VFP-Programmen
	/// </summary>
	[DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
	public class FoxProAustausch
	{
		/// <summary>
		/// Backing fields for the settable members. The strings start null and _filterJahr starts
		/// at 0, so unset members are not emitted.
		/// </summary>
		private string _vfpFunktion;
		private string _datenvertrag;
		private string _patient;
		private string _tabelle;
		private string _kriterium;
		private string _datenfilter;
		private string _termin;
		private string _bezeichnungID;
		private string _bezeichnungDatum;
		private string _sortierFeld;
		private string _sonstige1;
		private string _sonstige2;
		private string _sonstige3;
		private string _sonstige4;
		private string _sonstige5;
		private string _sonstige6;
		private string _verzeichnis;
		private int _filterJahr;
		private string _nameIndex;

		/// <summary>
		/// Used as the contract name in the class attribute, so it must stay a compile-time
		/// constant.
		/// </summary>
		private const string BEZEICHNUNGXMLALIAS = "austausch";

		#region Properties

		/// <summary>
		/// Name der vom Library ausgeführten Datei (*.prg)
		/// </summary>
		[DataMember(Name = "vfpFunktion", Order = 1, EmitDefaultValue = false)]
		public string vfpfunktion
		{
			// vfpFunktion is the first element; as with every settable string here, a null value
			// omits the element.
			get { return this._vfpFunktion; }
			set { this._vfpFunktion = value; }
		}

		/// <summary>
		/// Datenvertrag zwischen Prozess und Library
		/// </summary>
		[DataMember(Name = "datenvertrag", Order = 2, EmitDefaultValue = false)]
		public string datenvertrag
		{
			get { return this._datenvertrag; }
			set { this._datenvertrag = value; }
		}

		[DataMember(Name = "patient", Order = 3, EmitDefaultValue = false)]
		public string patient
		{
			get { return this._patient; }
			set { this._patient = value; }
		}

		[DataMember(Name = "tabelle", Order = 4, EmitDefaultValue = false)]
		public string tabelle
		{
			get { return this._tabelle; }
			set { this._tabelle = value; }
		}

		[DataMember(Name = "kriterium", Order = 5, EmitDefaultValue = false)]
		public string kriterium
		{
			get { return this._kriterium; }
			set { this._kriterium = value; }
		}

		[DataMember(Name = "datenfilter", Order = 6, EmitDefaultValue = false)]
		public string datenfilter
		{
			get { return this._datenfilter; }
			set { this._datenfilter = value; }
		}

		[DataMember(Name = "termin", Order = 7, EmitDefaultValue = false)]
		public string termin
		{
			get { return this._termin; }
			set { this._termin = value; }
		}

		[DataMember(Name = "bezid", Order = 8, EmitDefaultValue = false)]
		public string bezeichnungID
		{
			get { return this._bezeichnungID; }
			set { this._bezeichnungID = value; }
		}

		[DataMember(Name = "bezdatum", Order = 9, EmitDefaultValue = false)]
		public string bezeichnungDatum
		{
			get { return this._bezeichnungDatum; }
			set { this._bezeichnungDatum = value; }
		}

		[DataMember(Name = "sortfeld", Order = 10, EmitDefaultValue = false)]
		public string sortierFeld
		{
			get { return this._sortierFeld; }
			set { this._sortierFeld = value; }
		}

		[DataMember(Name = "sonstige1", Order = 11, EmitDefaultValue = false)]
		public string sonstige1
		{
			get { return this._sonstige1; }
			set { this._sonstige1 = value; }
		}

		[DataMember(Name = "sonstige2", Order = 12, EmitDefaultValue = false)]
		public string sonstige2
		{
			get { return this._sonstige2; }
			set { this._sonstige2 = value; }
		}

		[DataMember(Name = "sonstige3", Order = 13, EmitDefaultValue = false)]
		public string sonstige3
		{
			get { return this._sonstige3; }
			set { this._sonstige3 = value; }
		}

		[DataMember(Name = "sonstige4", Order = 14, EmitDefaultValue = false)]
		public string sonstige4
		{
			get { return this._sonstige4; }
			set { this._sonstige4 = value; }
		}

		[DataMember(Name = "sonstige5", Order = 15, EmitDefaultValue = false)]
		public string sonstige5
		{
			get { return this._sonstige5; }
			set { this._sonstige5 = value; }
		}

		[DataMember(Name = "sonstige6", Order = 16, EmitDefaultValue = false)]
		public string sonstige6
		{
			get { return this._sonstige6; }
			set { this._sonstige6 = value; }
		}

		/// <summary>
		/// Aktuell am DPV angemeldeter Anwender
		/// </summary>
		[DataMember(Name = "anwender", Order = 17, EmitDefaultValue = false)]
		public string aktuellerAnwender
		{
			get
			{
				// Stays empty unless there is a current Application whose Properties hold an entry
				// under the anwender key. In that case the entry is cast to Anwender and its
				// benutzername is returned. An empty string is not the default value, so the
				// element is still written, just empty.
				string menueAngezeigterName = string.Empty;

				if( Windows.Application.Current != null && Windows.Application.Current.Properties[Auflistung.AuflistungenAllgemein.eigenschaftenApplication.anwender] != null )
				{
					menueAngezeigterName = (Datenstrukturen.SystemDateien.Anwender)Windows.Application.Current.Properties[Auflistung.AuflistungenAllgemein.eigenschaftenApplication.anwender] != null
						? ((Datenstrukturen.SystemDateien.Anwender)Windows.Application.Current.Properties[Auflistung.AuflistungenAllgemein.eigenschaftenApplication.anwender]).benutzername
						: string.Empty;
				}

				return menueAngezeigterName;
			}
			// The empty private setter gives DataContractSerializer the set accessor it requires
			// for a data member. A value read back from XML is dropped, and the getter recomputes
			// it.
			private set { }
		}

		[DataMember(Name = "dpvversion", Order = 18, EmitDefaultValue = false)]
		public string aktuelleVersion
		{
			get
			{
				string dpvVersion = string.Empty;

				if( Windows.Application.Current != null && Windows.Application.Current.Properties[Auflistung.AuflistungenAllgemein.eigenschaftenApplication.programmInformationen] != null )
				{
					// The stored object is cast directly, so an entry of any other type throws
					// InvalidCastException during serialization.
					dpvVersion = ((Aw.SystemInformationen)Windows.Application.Current.Properties[Auflistung.AuflistungenAllgemein.eigenschaftenApplication.programmInformationen]).clientVersion;
				}

				return dpvVersion;
			}
			private set { }
		}

		[DataMember(Name = "dpvsignatur", Order = 19, EmitDefaultValue = false)]
		public Aw.Strukturen.Signatur dpvSignatur
		{
			get
			{
				// Starts from Signatur.LeererWert and is replaced only when the application holds
				// a signature entry; outside a running application the empty value is returned.
				Aw.Strukturen.Signatur signaturOrt = Aw.Strukturen.Signatur.LeererWert;

				if( Windows.Application.Current != null )
				{
					object eigenschaftSignatur = Windows.Application.Current.Properties[Auflistung.AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

					if( eigenschaftSignatur != null )
					{
						signaturOrt = (Aw.Strukturen.Signatur)eigenschaftSignatur;
					}
				}

				return signaturOrt;
			}
			private set { }
		}

		[DataMember(Name = "verzeichnis", Order = 20, EmitDefaultValue = false)]
		public string verzeichnis
		{
			get { return this._verzeichnis; }
			set { this._verzeichnis = value; }
		}

		[DataMember(Name = "filterjahr", Order = 21, EmitDefaultValue = false)]
		public int filterJahr
		{
			get { return this._filterJahr; }
			// 0 counts as the default and is left out of the XML, so a year of 0 is never sent.
			set { this._filterJahr = value; }
		}

		[DataMember(Name = "computername", Order = 22, EmitDefaultValue = false)]
		public string computername
		{
			get { return System.Environment.MachineName + "\\" + System.Environment.UserName; }
			private set { }
		}

		[DataMember(Name = "indexname", Order = 23, EmitDefaultValue = false)]
		public string nameIndex
		{
			get { return this._nameIndex; }
			set { this._nameIndex = value; }
		}

		#endregion Properties

		#region Konstruktoren

		public FoxProAustausch()
		{
		}

		#endregion Konstruktoren
	}

	/// <summary>
	/// Serialisierbares Objekt mit Liste von Austausch-Objekten
	/// </summary>
	[CollectionDataContract(Name = "VFPData", Namespace = "")]
	public class FoxProAustauschListe : List<FoxProAustausch>
	{
		/// <summary>
		/// Serialized as element VFPData in the empty namespace, with each item written under the
		/// austausch contract.
		/// </summary>
		public FoxProAustauschListe() : base() { }
	}
}
