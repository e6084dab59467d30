/*
 * Loads a patient's measurements for one graphic from a database procedure and turns them into
 * OxyPlot point lists. GrafikElement.ladeDaten fills a GrafikElementListe, gives each row its age
 * in years, attaches the patient and the GrafikParameter, and calls vorbereitungen. That method
 * converts units and stores the day gaps between rows. It then builds either scatter points, with
 * optional interpolated and spline points, or financial elements, depending on the graphic type.
 * Percentile curves, a reference line and a blood pressure check follow, while _maxY and _minY
 * collect the Y range across them.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Windows;
    using QuaroVio.Allgemein.Auflistungen;
    using QuaroVio.Allgemein.BasisKlassen;
    using QuaroVio.Allgemein.Funktionen;
    using QuaroVio.Allgemein.Funktionen.Grafiken;
    using QuaroVio.Daten.Allgemein.BasisKlassen;
    using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
	using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
    using QuaroVio.Daten.Datenstrukturen.Patientendaten;
    using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
    using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
    using QuaroVio.Daten.Datenstrukturen.SystemDateien.Referenzwerte;
    using QuaroVio.Daten.Datenzugriff;
    using QuaroVio.Daten.Funktionen;
    using QuaroVio.Daten.Funktionen.PruefungBlutdruck;
    using OxyPlot;
    using OxyPlot.Series;
    
    
    [DataContractAttribute(Name="vfpgrafik", Namespace="")]
    public class GrafikElement : BasisDaten {
        
        private double _messwert;
        
        private System.DateTime _datum;
        
        private bool _pathologisch;
        
        private double _finanzOben;
        
        private double _finanzUnten;
        
        private double _referenzWert;
        
        private double _zusWert;
        
        private double _zeitpunkt;
        
        private double _differenz;
        
        /// <summary>
        /// This is the data contract name of each row, and BEZEICHNUNGPROZEDUR is the procedure
        /// name; both are passed to DatenbehaelterDBF in ladeDaten.
        /// </summary>
        private const string XMLALIAS = "vfpgrafik";
        
        private const string BEZEICHNUNGPROZEDUR = "startegrafiken";

		/// <summary>
		/// Serialized form of messwert under a_feld. Reading formats the double with
		/// Umrechner.doubleToString. Writing parses through SetzeMessWert and stores the result via
		/// messwert, so its change notice is raised.
		/// </summary>
		[DataMemberAttribute(Name = "a_feld")]
		public string messwertSrl
		{
			get { return Umrechner.doubleToString(this.messwert); }
			set { this.SetzeMessWert(value); }
		}

		public double messwert {
            get {
                return _messwert;
            }
            set {
                _messwert = value;
				HinweisEigenschaftGeaendert("messwert");
            }
        }
        
        /// <summary>
        /// The date drives three things: the age in ladeDaten, the day gaps in abstandTermine and
        /// the date-dependent unit lookup in einheitUmrechnen.
        /// </summary>
        [DataMemberAttribute(Name="auf_dat")]
        public System.DateTime datum {
            get {
                return _datum;
            }
            set {
                _datum = value;
            }
        }
        
        public bool pathologisch {
            get {
                return _pathologisch;
            }
            set {
                _pathologisch = value;
            }
        }
        
        /// <summary>
        /// finanzOben and finanzUnten are read only by the Finanzgrafik type, where they go into
        /// each FinanzGrafikElement.
        /// </summary>
        [DataMemberAttribute(Name="foben")]
        public double finanzOben {
            get {
                return _finanzOben;
            }
            set {
                _finanzOben = value;
            }
        }
        
        [DataMemberAttribute(Name="funten")]
        public double finanzUnten {
            get {
                return _finanzUnten;
            }
            set {
                _finanzUnten = value;
            }
        }
        
        /// <summary>
        /// Only the first row's referenzWert is used to draw the reference line.
        /// </summary>
        [DataMemberAttribute(Name="referenz")]
        public double referenzWert {
            get {
                return _referenzWert;
            }
            set {
                _referenzWert = value;
            }
        }
        
        [DataMemberAttribute(Name="zusatz")]
        public double zusWert {
            get {
                return _zusWert;
            }
            set {
                _zusWert = value;
            }
        }
        
        /// <summary>
        /// zeitpunkt and differenz are not serialized; ladeDaten and abstandTermine compute them
        /// after loading, and otherwise they stay at zero.
        /// </summary>
        public double zeitpunkt {
            get {
                return _zeitpunkt;
            }
            set {
                _zeitpunkt = value;
            }
        }
        
        public double differenz {
            get {
                return _differenz;
            }
            set {
                _differenz = value;
            }
        }

		private void SetzeMessWert(string wertDatenbank)
		{
			this.messwert = Umrechner.StringToDoubleEnGB(wertDatenbank);
		}

		/// <summary>
		/// Liest einen VFP Daten Rueckgabesatz ein und gibt eine GrafikElementListe zurueck
		/// </summary>
		public static GrafikElementListe ladeDaten(Stamm patient, GrafikParameter parameter)
        {
            // The loader gets the procedure, the patient number, and the graphic parameter's table
            // and filter. sonstige1 to sonstige5 carry the value field, the two financial fields,
            // the reference field and the extra field.
            GrafikElementListe lstGrafikDaten = new GrafikElementListe();
            lstGrafikDaten = new DatenbehaelterDBF<GrafikElementListe, GrafikElement>()
            {
                vfpFunktion = BEZEICHNUNGPROZEDUR,
                xmlDatenVertrag = XMLALIAS,
                patient = patient.patnummer,
                sonstige1 = parameter.grafikParameterXML.feldname,
                tabelle = parameter.grafikParameterXML.tabelle,
                datenFilter = parameter.grafikParameterXML.bedingung,
                sonstige2 = parameter.grafikParameterXML.finanzObenFeld,
                sonstige3 = parameter.grafikParameterXML.finanzUntenFeld,
                sonstige4 = parameter.grafikParameterXML.referenzWert,
                sonstige5 = parameter.grafikParameterXML.zusatfeld
            }.ladeListe();
            // A null result from the loader is returned unchanged, with no age, gaps or points
            // computed.
            if (lstGrafikDaten != null) {
                // Gives the age in years at each measurement. For example, a row about 3653 days
                // after the birth date gets about 10.0, and this value becomes the X coordinate of
                // every point built later.
                for (int i = 0; (i < lstGrafikDaten.Count); i++) {
                    // Zeitpunkt festlegen
                    lstGrafikDaten[i].zeitpunkt = (lstGrafikDaten[i].datum - patient.geburtsdatum).TotalDays / 365.25;
                }
                // patient and grafikParameter must be set before vorbereitungen, because several
                // of its steps read both.
                lstGrafikDaten.grafikParameter = parameter;
                lstGrafikDaten.patient = patient;
                lstGrafikDaten.vorbereitungen();
            }

			return lstGrafikDaten;
		}
    }
    
    /// <summary>
    /// Holds the rows deserialized from the procedure result under the VFPData collection name;
    /// after vorbereitungen it also carries the computed plot lists and the Y range.
    /// </summary>
    [CollectionDataContractAttribute(Name="VFPData", Namespace="")]
    public class GrafikElementListe : System.Collections.Generic.List<GrafikElement> {
        
        /// <summary>
        /// Holds the percentile reference values fetched by percentileLaden.
        /// </summary>
        private ReferenzwertListe _lstReferenzwerte;
        
        /// <summary>
        /// _maxY and _minY hold the Y range; setzePunkte sets them, and percentileLaden and
        /// setzeReferenzLinie can only widen them.
        /// </summary>
        private double _maxY;
        
        private double _minY;
        
        private System.Collections.Generic.IList<OxyPlot.Series.ScatterPoint> _punkteListe;
        
        private System.Collections.Generic.IList<OxyPlot.Series.ScatterPoint> _listeMesswerteUnterNachweisgrenze;
        
        private System.Collections.Generic.IList<OxyPlot.Series.ScatterPoint> _listeMesswerteUeberNachweisgrenze;
        
        private OxyPlot.ScreenPoint[] _markerWertUnterNachweisgrenze;
        
        private Stamm _patient;
        
        private System.Collections.Generic.IList<OxyPlot.Series.ScatterPoint> _punkteListeInterpoliert;
        
        private System.Collections.Generic.IList<OxyPlot.DataPoint> _interpolierteListe;
        
        private System.Collections.Generic.IList<OxyPlot.DataPoint> _percentil3Liste;
        
        private System.Collections.Generic.IList<OxyPlot.DataPoint> _percentil50Liste;
        
        private System.Collections.Generic.IList<OxyPlot.DataPoint> _percentil97Liste;
        
        private System.Collections.Generic.IList<FinanzGrafikElement> _punkteFinanzListe;
        
        private System.Collections.Generic.IList<OxyPlot.DataPoint> _punkteReferenzLinie;
        
        private GrafikParameter _grafikParameter;
        
        public System.Collections.Generic.IList<OxyPlot.Series.ScatterPoint> punkteListe {
            get {
                return _punkteListe;
            }
            set {
                _punkteListe = value;
            }
        }
        
        public System.Collections.Generic.IList<OxyPlot.Series.ScatterPoint> ListeMesswerteUnterNachweisgrenze {
            get {
                return _listeMesswerteUnterNachweisgrenze;
            }
            set {
                _listeMesswerteUnterNachweisgrenze = value;
            }
        }
        
        public System.Collections.Generic.IList<OxyPlot.Series.ScatterPoint> ListeMesswerteUeberNachweisgrenze {
            get {
                return _listeMesswerteUeberNachweisgrenze;
            }
            set {
                _listeMesswerteUeberNachweisgrenze = value;
            }
        }
        
        public OxyPlot.ScreenPoint[] MarkerWertUnterNachweisgrenze {
            get {
                return _markerWertUnterNachweisgrenze;
            }
            set {
                _markerWertUnterNachweisgrenze = value;
            }
        }
        
        public Stamm patient {
            get {
                return _patient;
            }
            set {
                _patient = value;
            }
        }
        
        public System.Collections.Generic.IList<OxyPlot.Series.ScatterPoint> punkteListeInterpoliert {
            get {
                return _punkteListeInterpoliert;
            }
            set {
                _punkteListeInterpoliert = value;
            }
        }
        
        public System.Collections.Generic.IList<OxyPlot.DataPoint> interpolierteListe {
            get {
                return _interpolierteListe;
            }
            set {
                _interpolierteListe = value;
            }
        }
        
        public System.Collections.Generic.IList<OxyPlot.DataPoint> percentil3Liste {
            get {
                return _percentil3Liste;
            }
            set {
                _percentil3Liste = value;
            }
        }
        
        public System.Collections.Generic.IList<OxyPlot.DataPoint> percentil50Liste {
            get {
                return _percentil50Liste;
            }
            set {
                _percentil50Liste = value;
            }
        }
        
        public System.Collections.Generic.IList<OxyPlot.DataPoint> percentil97Liste {
            get {
                return _percentil97Liste;
            }
            set {
                _percentil97Liste = value;
            }
        }
        
        public System.Collections.Generic.IList<FinanzGrafikElement> punkteFinanzListe {
            get {
                return _punkteFinanzListe;
            }
            set {
                _punkteFinanzListe = value;
            }
        }
        
        public System.Collections.Generic.IList<OxyPlot.DataPoint> punkteReferenzLinie {
            get {
                return _punkteReferenzLinie;
            }
            set {
                _punkteReferenzLinie = value;
            }
        }
        
        public GrafikParameter grafikParameter {
            get {
                return _grafikParameter;
            }
            set {
                _grafikParameter = value;
            }
        }
        
        /// <summary>
        /// Returns the localised text for bezeichnungLang of the graphic parameter, so
        /// grafikParameter must be set.
        /// </summary>
        public string beschriftung {
            get {
                return SprachDateien.ladeZeichenKetten(grafikParameter.grafikParameterXML.bezeichnungLang);
            }
        }
        
        /// <summary>
        /// A fixed unit text takes priority. Otherwise the label for einheitParameter comes from
        /// the unit definitions stored in the application properties, matching the unit
        /// einheitUmrechnen converts into.
        /// </summary>
        public string einheitBeschriftung {
            get {
                if (string.IsNullOrEmpty(grafikParameter.grafikParameterXML.einheitTextFix)) {
                    return ((EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition])
						.holeEinheitzuDatum(this.grafikParameter.grafikParameterXML.einheitParameter);
                }
                else {
                    return grafikParameter.grafikParameterXML.einheitTextFix;
                }
            }
        }
        
        /// <summary>
        /// Order matters: units are converted first, gaps computed next, then points and min/max
        /// are set, then percentiles and the reference line widen the Y range.
        /// </summary>
        public void vorbereitungen() {
            einheitUmrechnen();
            abstandTermine();
            // Runs after einheitUmrechnen and abstandTermine, so the points take the converted
            // values and the gaps used for interpolation.
            setzePunkte();
            percentileLaden();
			// Runs after percentileLaden, and both only widen the range that setzePunkte left.
			this.setzeReferenzLinie();
			// The blood pressure check walks punkteFinanzListe, so it relies on setzePunkte having
			// built the financial list.
			this.pruefePathologisch();
		}
        
        private void pruefePathologisch() {
            if (!string.IsNullOrEmpty(grafikParameter.grafikParameterXML.pathologisch)) {
                // A check runs only when the pathologisch setting is "blutdruck", compared
                // case-insensitively through ToLower. Each financial element then gets its flag
                // from patient, date, High, Low and zusatzWert.
                if ((grafikParameter.grafikParameterXML.pathologisch.ToLower() == "blutdruck")) {
                    BlutdruckPathologisch blutdruckPatholog = new BlutdruckPathologisch(true);
                    foreach (FinanzGrafikElement element in this.punkteFinanzListe) {
                        element.pathologisch = blutdruckPatholog.pruefePathologisch(this.patient, element.datum, element.High, element.Low, element.zusatzWert);
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds the p3, m and p97 curves when the parameter names a percentile set. It reads
        /// punkteListe, which setzePunkteListe builds for the Verlaufsgrafik type.
        /// </summary>
        private void percentileLaden() {
            if (!string.IsNullOrEmpty(grafikParameter.grafikParameterXML.percentil)) {
                if ((punkteListe.Count > 0)) {
                    // Reference values are requested for the patient's biological sex and for the
                    // age span from the first to the last point's X.
                    _lstReferenzwerte = Referenzwert.ladeListe().ladePercentile(grafikParameter.grafikParameterXML.percentil, patient.geschlechtFaul.holeGeschlechtBiologisch(), punkteListe[0].X, punkteListe[(punkteListe.Count - 1)].X);
                    percentil3Liste = new System.Collections.Generic.List<OxyPlot.DataPoint>();
                    percentil50Liste = new System.Collections.Generic.List<OxyPlot.DataPoint>();
                    percentil97Liste = new System.Collections.Generic.List<OxyPlot.DataPoint>();
                    // ReferenzWert-Liste umrechnen
                    foreach (Referenzwert w in _lstReferenzwerte) {
                        // alterVon is divided by 365.25 to put the reference ages on the same
                        // years axis as zeitpunkt; for example, alterVon 730.5 becomes X 2.0.
                        percentil3Liste.Add(new DataPoint((w.alterVon / 365.25), w.p3));
                        percentil50Liste.Add(new DataPoint((w.alterVon / 365.25), w.m));
                        percentil97Liste.Add(new DataPoint((w.alterVon / 365.25), w.p97));
                    }
                    // Max and Min throw on an empty sequence, so the range is widened only when
                    // reference values came back. The highest p97 and the lowest p3 then extend
                    // _maxY and _minY.
                    if ((_lstReferenzwerte.Count > 0)) {
                        #region Parametrierung Lambda-Fuhrer
                        _maxY = Math.Max(_maxY, percentil97Liste.Max(x => x.Y));
                        _minY = Math.Min(_minY, percentil3Liste.Min(x => x.Y));
                        #endregion
                    }
                }
            }
        }
        
        private void setzeReferenzLinie() {
            if (!string.IsNullOrEmpty(grafikParameter.grafikParameterXML.referenzWert)) {
                // A first-row referenzWert of zero or below draws no line and leaves
                // punkteReferenzLinie as it was.
                if (((punkteListe.Count > 0) 
                            && (this[0].referenzWert > 0))) {
                    punkteReferenzLinie = new System.Collections.Generic.List<OxyPlot.DataPoint>();
                    // The line extends a quarter year beyond the outer points. With points from X
                    // 2.0 to 5.0 and a referenzWert of 7, it runs from (1.75, 7) to (5.25, 7), and
                    // 7 is folded into the Y range.
                    punkteReferenzLinie.Add(new DataPoint((punkteListe[0].X - 0.25), this[0].referenzWert));
                    punkteReferenzLinie.Add(new DataPoint((punkteListe[(punkteListe.Count - 1)].X + 0.25), this[0].referenzWert));
					this._maxY = Math.Max(_maxY, this[0].referenzWert);
					this._minY = Math.Min(_minY, this[0].referenzWert);
				}
            }
        }
        
        /// <summary>
        /// Only the two listed graphic types build points; any other type leaves the point lists
        /// and the Y range unset.
        /// </summary>
        private void setzePunkte() {
            switch (grafikParameter.grafikParameterXML.grafikTyp)
            {
                case AuflistungenGrafiken.GrafikTyp.Verlaufsgrafik:
                    setzePunkteListe();
                    break;
                case AuflistungenGrafiken.GrafikTyp.Finanzgrafik:
                    setzePunkteFinanzListe();
                    break;
            }            
        }
        
        private void abstandTermine() {
			for (int i = 1; i < this.Count; i++)
			{
				// Stores the gap in days to the previous row, in list order, and element 0 gets no
				// gap. For example, a row 400 days after the one before it gets differenz 400.
				base[i].differenz = (base[i].datum - base[i - 1].datum).TotalDays;
            }
        }
        
        /// <summary>
        /// Three fixed screen offsets that outline a triangle, returned as the marker shape stored
        /// in MarkerWertUnterNachweisgrenze.
        /// </summary>
        private OxyPlot.ScreenPoint[] ErstelleMarkerWerteUnterNachweisgrenze() {
            #region Parametrierung Lambda-Fuhrer
            return new OxyPlot.ScreenPoint[] {
                    new ScreenPoint(0, 0.5),
                    new ScreenPoint(-0.8660254037844385, -1),
                    new ScreenPoint(0.866025403784439, -1)};
            #endregion
        }
        
        /// <summary>
        /// Zeitraum größer als zwei Jahre -> Interpolation der Werte
        /// Zeitpunkte bestimmen (Ganzzahlige Anzahl von Interpolationspunten)
        /// in Jahren bis zu diesem Zeitpunkt bzw. (alter) zu Punktzeitpunkt und Messwert bestimmen,
        /// Abstand der Punkte ergibt sich aus: einzufügender Zeitraum/(Anzahl Interpolationspunkte).
        /// Die Werte werden ebenfalls mit einer Division des Messwertabstandes zum vorherige Punkt
        /// und den Interpolationspunkten bestimmt.
        /// Die berechneten Punkte werden der Punkteliste beigefügt und einer kubischen Annäherung unterzogen,
        /// sofern mehr als 4 Punkte vorhanden sind.
        /// </summary>
        private void setzePunkteListe() {
            // Each call replaces the point lists, so earlier results on this list are dropped. The
            // lists for values below and above the detection limit are created empty here, and
            // nothing in this method adds to them.
            punkteListe = new System.Collections.Generic.List<OxyPlot.Series.ScatterPoint>();
            ListeMesswerteUnterNachweisgrenze = new System.Collections.Generic.List<OxyPlot.Series.ScatterPoint>();
            ListeMesswerteUeberNachweisgrenze = new System.Collections.Generic.List<OxyPlot.Series.ScatterPoint>();
            MarkerWertUnterNachweisgrenze = ErstelleMarkerWerteUnterNachweisgrenze();
            interpolierteListe = new System.Collections.Generic.List<OxyPlot.DataPoint>();
            for (int i = 0; i < this.Count; i++)
            {
                // abstandTermine leaves element 0 at its zero gap, so base[i - 1] is never read
                // with i = 0. A gap above 730 days adds the interpolated points before the current
                // point, which keeps interpolierteListe in list order.
                if (base[i].differenz > 730)
                {
                    interpoliereWerte(base[i - 1], base[i]);
                }
                punkteListe.Add(new ScatterPoint(base[i].zeitpunkt, base[i].messwert));
                interpolierteListe.Add(new DataPoint(base[i].zeitpunkt, base[i].messwert));
            }
            // The spline is built only from five or more points; with fewer,
            // punkteListeInterpoliert stays as it was, which is null on a new list.
            if (interpolierteListe.Count > 4)
            {
                // The spline takes the measured and interpolated points plus the weighting from
                // the parameter, and each resulting point becomes a scatter point in
                // punkteListeInterpoliert.
                System.Collections.Generic.List<OxyPlot.DataPoint> annaeherung = new AnnaeherungSpline().erstelleSpline(interpolierteListe, grafikParameter.grafikParameterXML.gewichtung);
                punkteListeInterpoliert = new System.Collections.Generic.List<OxyPlot.Series.ScatterPoint>();
                foreach (DataPoint item in annaeherung)
                {
                    punkteListeInterpoliert.Add(new ScatterPoint(item.X, item.Y));
                }
            }
            // The range is taken from the measured points only; interpolated and spline points do
            // not enter it. With no points, both bounds keep their earlier values, which are 0 on
            // a new list.
            if (punkteListe.Count > 0) {
                #region Parametrierung Lambda-Fuhrer
                _maxY = punkteListe.Max(x => x.Y);
                _minY = punkteListe.Min(x => x.Y);
                #endregion
            }
        }
        
		/// <summary>
		/// Returns NaN for an empty list, where Max would throw; otherwise it returns the highest
		/// Y.
		/// </summary>
		private double ErmittleMaximumNachweisgrenze(System.Collections.Generic.IList<OxyPlot.Series.ScatterPoint> listeWerte)
		{
			if (listeWerte.Count <= 0)
			{
				return double.NaN;
			}
			return listeWerte.Max(x => x.Y);
		}
        
		/// <summary>
		/// Works the same way as the maximum above: NaN when the list is empty, otherwise the
		/// lowest Y.
		/// </summary>
		private double ErmittleMinimumNachweisgrenze(System.Collections.Generic.IList<OxyPlot.Series.ScatterPoint> listeWerte)
		{
			if (listeWerte.Count <= 0)
			{
				return double.NaN;
			}
			return listeWerte.Min(x => x.Y);
		}
        
        private void setzePunkteFinanzListe() {
            punkteFinanzListe = new System.Collections.Generic.List<FinanzGrafikElement>();
            foreach (GrafikElement item in this) {
                // Builds one element per row, in list order, from the row's age, finanzOben,
                // finanzUnten, messwert, date and zusWert.
                punkteFinanzListe.Add(new FinanzGrafikElement(item.zeitpunkt, item.finanzOben, item.finanzUnten, item.messwert, item.datum, item.zusWert));
            }
            // The range spans the largest High and the smallest Low, and it is left unchanged when
            // there are no rows.
            if ((punkteFinanzListe.Count > 0)) {
                #region Parametrierung Lambda-Fuhrer
                _maxY = punkteFinanzListe.Max(x => x.High);
                _minY = punkteFinanzListe.Min(x => x.Low);
                #endregion
            }
        }
        
        /// <summary>
        /// Adds straight-line points only to interpolierteListe and never to punkteListe, so these
        /// points shape the spline but are not drawn as measurements.
        /// </summary>
        private void interpoliereWerte(GrafikElement terminVorher, GrafikElement terminAktuell) {
            // The step count is the gap in years rounded up. A 1000-day gap gives ceil(2.74) = 3
            // steps of 1000 / 3 / 365.25 ≈ 0.913 years, and each step moves the value by a third
            // of the difference between the two measurements.
            int interpolierteDatenanzahl = ((int)(Math.Ceiling((terminAktuell.differenz / 365.25))));
            double zeitpunktAbstand = ((terminAktuell.differenz / interpolierteDatenanzahl) / 365.25);
            double messWertAngleich = ((terminAktuell.messwert - terminVorher.messwert) / interpolierteDatenanzahl);
            double interpZeitpunkt = 0;
            double interpMesswert = 0;
            // i runs from 1 to steps - 2. With 3 steps only one point is added, at
            // terminVorher.zeitpunkt + 0.913 and one third of the way to the new value; a 1500-day
            // gap gives 5 steps and adds 3 points.
            for (int i = 1; (i 
                        < (interpolierteDatenanzahl - 1)); i++) {
                interpZeitpunkt = (terminVorher.zeitpunkt + (zeitpunktAbstand * i));
                interpMesswert = (terminVorher.messwert + (messWertAngleich * i));
                interpolierteListe.Add(new DataPoint(interpZeitpunkt, interpMesswert));
            }
        }
        
		private void einheitUmrechnen()
		{
			// With a fixed unit text no conversion happens, which matches einheitBeschriftung
			// showing that text instead of a looked-up unit.
			if (!string.IsNullOrEmpty(this.grafikParameter.grafikParameterXML.einheitTextFix))
			{
				return;
			}
			EinheitendefinitionListe eigeneListe =
				(EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];
			// letzteEinheit is the unit found for the parameter without a date, and every value is
			// converted into it.
			Einheit letzteEinheit = eigeneListe.holeEinheitObjektZuDatum(this.grafikParameter.grafikParameterXML.einheitParameter);

			// Liste umrechnen
			foreach (GrafikElement element in this)
			{
				// For HbA1c, values are transformed from the method matched for the measurement's
				// date into the method matched without a date, instead of going through unit
				// conversion.
				if (this.grafikParameter.grafikParameterXML.einheitParameter.Equals(AuflistungenEinheitendefinition.einheitendefinitionParameter.HbA1c))
				{
					HbA1cNormalbereichListe eigeneHbA1cListe = (HbA1cNormalbereichListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.normalbereichHbA1c];
					HbA1cNormalbereich neueMethode = eigeneHbA1cListe.holePassendenEintrag();
					HbA1cNormalbereich merkeMethode = eigeneHbA1cListe.holePassendenEintrag(element.datum);
					element.messwert = HbA1cNormalbereich.transformiereHbA1c(element.messwert, merkeMethode, neueMethode);
				}
				else
				{
					Einheit aktuelleEinheit =
						eigeneListe.holeEinheitObjektZuDatum(this.grafikParameter.grafikParameterXML.einheitParameter, element.datum);
					// Values whose date-specific unit already equals letzteEinheit stay unchanged;
					// the others are converted from the unit valid at their own date.
					if (!letzteEinheit.Equals(aktuelleEinheit))
					{
						element.messwert = Einheit.rechneWertInAndereEinheitUm(
							element.messwert, aktuelleEinheit, letzteEinheit);
					}
				}
			}
		}
	}
}
