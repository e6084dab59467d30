/*
 * Turns a recognition choice into one or two spreadsheet export entries read from
 * "DDGAnerkennung.ExportExcelDDG". ladeListe picks a base entry in one of two ways: by recognition
 * type plus a group index derived from the basis value, or by recognition type alone. It then
 * stamps the entry with enum names and a generated file name. When the entry names another entry
 * through zusatzExcel, ladeListe appends that one as well. The three private lookups differ only
 * in the filter they apply to the same XML source.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;


namespace QuaroVio.Daten.AuswahlOptionen.Klassen.DdgAnerkennung
{
    [DataContract(Name = "optionExportExcelDDG", Namespace = "")]
    public class ExportExcelDDG : AuswahlOption
    {
		string _pfadExcel;
		string _nameDatenblatt;
		string _positionStart;
		string _praefixDateiname;
		string _dateiendung;
		int _artAnerkennung;
		int _artAnerkennungBasisDiabetologikum;
		int _zusatzExcel;
		string _artAnerkennungFoxPro;
		string _dateiName;

        [DataMember(Name = "pfadexcel", Order = 1)]
        public string pfadExcel
        {
			get {
				return _pfadExcel;
			}
			set {
				_pfadExcel = value;
			}
        } // pfadExcel end 

        [DataMember(Name = "datenblattname", Order = 2)]
        public string nameDatenblatt
        {
			get {
				return _nameDatenblatt;
			}
			set {
				_nameDatenblatt = value;
			}
        } // nameDatenblatt end 

        [DataMember(Name = "positionstart", Order = 3)]
        public string positionStart
        {
			get {
				return _positionStart;
			}
			set {
				_positionStart = value;
			}
        } // positionStart end 

        /// <summary>
        /// Shares Order 3 with positionstart; DataContractSerializer orders members of equal Order
        /// by name, so positionstart comes before praefixdateiname.
        /// </summary>
        [DataMember(Name = "praefixdateiname", Order = 3)]
        public string praefixDateiname
        {
			get {
				return _praefixDateiname;
			}
			set {
				_praefixDateiname = value;
			}
        } // praefixDateiname end 

        [DataMember(Name = "dateiendung", Order = 4)]
        public string Dateiendung
        {
			get {
				return _dateiendung;
			}
			set {
				_dateiendung = value;
			}
        } // dateiendung end 

        [DataMember(Name = "artanerkennung", Order = 5)]
        public int artAnerkennung
        {
			get {
				return _artAnerkennung;
			}
			set{
				_artAnerkennung = value;
			}
        } // artAnerkennung end 

        [DataMember(Name = "artanerkennungbasisdiabetologikum", Order = 6)]
        public int artAnerkennungBasisDiabetologikum
        {
			get {
				return _artAnerkennungBasisDiabetologikum;
			}
			set {
				_artAnerkennungBasisDiabetologikum = value;
			}
        } // artAnerkennungBasisDiabetologikum end

        /// <summary>
        /// Holds the schluessel of a further entry in the same XML; ladeListe adds that entry as an
        /// extra sheet when the value is above zero.
        /// </summary>
        [DataMember(Name = "zusatzexcel", Order = 7)]
        public int zusatzExcel
        {
			get {
				return _zusatzExcel;
			}
			set {
				_zusatzExcel = value;
			}
        } // zusatzExcel end 

		/// <summary>
		/// Has no DataMember, so it is not loaded from the XML; ladeListe sets it to the enum
		/// member name for artAnerkennung.
		/// </summary>
		public string artAnerkennungFoxPro
		{
			get
			{
				return _artAnerkennungFoxPro;
			}
			set
			{
				_artAnerkennungFoxPro = value;
			}
		} // artAnerkennungFoxPro

		/// <summary>
		/// Not serialised either; it is set to the basis enum name, or to "schulung" for an extra
		/// sheet.
		/// </summary>
		public string artAnerkennungBasisDiabetologikumFoxPro
		{
			get
			{
				return _artAnerkennungBasisDiabetologikumFoxPro;
			}
			set
			{
				_artAnerkennungBasisDiabetologikumFoxPro = value;
			}
		} // artAnerkennungBasisDiabetologikumFoxPro


		public string dateiName
		{
			get
			{
				return _dateiName;
			}
			set
			{
				_dateiName = value;
			}
		} // dateiname

		/// <summary>
		/// Builds prefix_clinic_timestamp.extension from the loaded entry's own fields, so it must
		/// run after those fields are filled. For example, prefix "DDG" and extension "xlsx" give
		/// "DDG_", then the adjusted clinic name, "_", the ZeitpunktSpeicherung(false) text and
		/// ".xlsx".
		/// </summary>
		void erstelleDateiname(string klinikName)
		{
			dateiName = praefixDateiname + "_" + klinikName.ersetzeZeichen() + "_" + DatumsFunktionen.ZeitpunktSpeicherung(false) + "." + Dateiendung;
		} // erstelleDateiname end 
		public static ExportExcelDDGListe ladeListe(int artAnerkennung, int artAnerkennungBasisDiabetologikum, string klinikName)
		{
			ExportExcelDDGListe tmpListe = new ExportExcelDDGListe();
			ExportExcelDDG tmpAuswahlOptionSchluessel = new ExportExcelDDG();

			if (artAnerkennungBasisDiabetologikum > 0)
			{
				// Integer division groups basis values in threes: 1 to 3 give 0 and 4 to 6 give 1,
				// so 5 becomes (5-1)/3 = 1.
				int tmpIndex = (artAnerkennungBasisDiabetologikum - 1) / 3;
				tmpAuswahlOptionSchluessel = holeOptionArtAnerkennungBasisDiabetologikum(artAnerkennung, tmpIndex);
				// Stores the name for the original basis value, not the index; Enum.ToString gives
				// the digits when no member matches.
				tmpAuswahlOptionSchluessel.artAnerkennungBasisDiabetologikumFoxPro = ((AuflistungenDdgAnerkennung.artBasisAnerkennungDiabetologikum)artAnerkennungBasisDiabetologikum).ToString();
			}
			else
			{
				tmpAuswahlOptionSchluessel = holeOptionArtAnerkennung(artAnerkennung);
			}
			tmpAuswahlOptionSchluessel.artAnerkennungFoxPro = ((AuflistungenDdgAnerkennung.artDdgAnerkennung)artAnerkennung).ToString();
			tmpAuswahlOptionSchluessel.erstelleDateiname(klinikName);
			tmpListe.Add(tmpAuswahlOptionSchluessel);
			if (tmpAuswahlOptionSchluessel.zusatzExcel > 0)
			{
				ExportExcelDDG tmpAuswahlOptionSchluesselZusatzDatenblatt = holeOptionSchluessel(tmpAuswahlOptionSchluessel.zusatzExcel);
				// The extra sheet keeps the recognition name but gets the marker "schulung" in
				// place of a basis name. Its file name comes from its own prefix and extension.
				tmpAuswahlOptionSchluesselZusatzDatenblatt.artAnerkennungFoxPro = tmpAuswahlOptionSchluessel.artAnerkennungFoxPro;
				tmpAuswahlOptionSchluesselZusatzDatenblatt.artAnerkennungBasisDiabetologikumFoxPro = "schulung";
				tmpAuswahlOptionSchluesselZusatzDatenblatt.erstelleDateiname(klinikName);
				tmpListe.Add(tmpAuswahlOptionSchluesselZusatzDatenblatt);
			}

			return tmpListe;
		} // ladeListe end 

		static ExportExcelDDG holeOptionSchluessel(int schluessel)
		{
			DatenbehaelterXml<ExportExcelDDGListe, ExportExcelDDG> tmpDatenbehaelter = new DatenbehaelterXml<ExportExcelDDGListe, ExportExcelDDG>
			{
				xmlDatei = "DDGAnerkennung.ExportExcelDDG",
				predictorElement = x => x.schluessel == schluessel
			};
			ExportExcelDDG tmpAuswahlOption = tmpDatenbehaelter.ladeDatensatz();
			return tmpAuswahlOption;
		} // holeOptionSchluessel end 

		static ExportExcelDDG holeOptionArtAnerkennung(int artAnerkennung)
		{
			DatenbehaelterXml<ExportExcelDDGListe, ExportExcelDDG> tmpDatenbehaelter = new DatenbehaelterXml<ExportExcelDDGListe, ExportExcelDDG>
			{
				xmlDatei = "DDGAnerkennung.ExportExcelDDG",
				predictorElement = x => x.artAnerkennung== artAnerkennung
				
			};
			ExportExcelDDG tmpAuswahlOption = tmpDatenbehaelter.ladeDatensatz();
			return tmpAuswahlOption;
		} // holeOptionArtAnerkennung end 

		/// <summary>
		/// The second parameter receives the group index computed in ladeListe, so it is compared
		/// with the XML field artanerkennungbasisdiabetologikum as an index, not as a raw basis
		/// value.
		/// </summary>
		static ExportExcelDDG holeOptionArtAnerkennungBasisDiabetologikum(int artAnerkennung, int artAnerkennungBasisDiabetologikum)
		{
			DatenbehaelterXml<ExportExcelDDGListe, ExportExcelDDG> tmpDatenbehaelter = new DatenbehaelterXml<ExportExcelDDGListe, ExportExcelDDG>
			{
				xmlDatei = "DDGAnerkennung.ExportExcelDDG",
				predictorElement = x => x.artAnerkennung == artAnerkennung && x.artAnerkennungBasisDiabetologikum == artAnerkennungBasisDiabetologikum
			};
			ExportExcelDDG tmpAuswahlOption = tmpDatenbehaelter.ladeDatensatz();
			return tmpAuswahlOption;
		} // holeOptionArtAnerkennungBasisDiabetologikum end 

		/// <summary>
		/// Starts as an empty string for instances created with new; ladeListe overwrites it only
		/// in the basis branch and for the extra sheet.
		/// </summary>
		string _artAnerkennungBasisDiabetologikumFoxPro = "";

	} // ExportExcelDDG end 
	[CollectionDataContract(Name = "optionenExportExcelDDG", Namespace = "")]
	public class ExportExcelDDGListe : List<ExportExcelDDG>
	{
	} // ExportExcelDDGListe
}
