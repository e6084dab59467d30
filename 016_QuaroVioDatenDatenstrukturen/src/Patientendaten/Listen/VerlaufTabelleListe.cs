/*
 * Builds the change-history table for one field of a patient's examination records. A
 * setzeStandardwerte overload stores the field settings and the loaded records, then
 * bearbeiteEintraege runs a fixed chain of steps over the rows. The chain moves rows whose record
 * date changed, adds rows for unsaved records, compares each row with its saved record, formats
 * dates, maps choice values to display text, sorts newest first and converts the number format.
 * The steps share the private settings, so setzeStandardwerte must run before them.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class VerlaufTabelleListe : List<VerlaufTabelle>
    {
        private bool _istDatumsFeld;
        private AuswahlOption _optionAuswahlListe;
        private string _pfadAnzeige;
        /// <summary>
        /// These properties are read by reflection from each unsaved record to fill wert and wert2;
        /// a null property gives an empty value.
        /// </summary>
        private PropertyInfo _feldEigenschaft;
        private PropertyInfo _feldEigenschaft2;
        /// <summary>
        /// _einheitFest is a fixed unit text. _einheitVariabel, unless it is unbekannt, picks the
        /// unit from the unit definition valid on a row's date.
        /// </summary>
        private string _einheitFest;
        private AuflistungenEinheitendefinition.einheitendefinitionParameter _einheitVariabel;
        private BasisUntersuchungsdatenPatientListe _listeDaten;

        /// <summary>
        /// Wird gesetzt beim Aufruf der Funktion SetzeStandardwerte
        /// </summary>
        public BasisUntersuchungsdatenPatientListe listeDaten
        {
            get { return _listeDaten; }
            set { _listeDaten = value; }
        }

        private string _beschriftungMerkmal;
        /// <summary>
        /// Beschriftung der Merkmalsspalte
        /// </summary>
        public string BeschriftungMerkmal
        {
            get { return _beschriftungMerkmal; }
            set { _beschriftungMerkmal = value; }
        }

        /// <summary>
        /// Defaults to true, but every setzeStandardwerte overload sets it explicitly.
        /// </summary>
        private bool _fuegeNeuenDatensatzAn = true;
        private string _nameFeldDatenbank = string.Empty;

        private void bearbeiteEintraege()
        {
            // Dates are moved first because wertInzwischenGeaendert finds a row's record by equal
            // date; without this step, rows of re-dated records would find no record.
            aenderungenDatum();
            fuegeNeueDatensaetzeHinzu();
            wertInzwischenGeaendert();
            datumUmwandlung();
            auswahlOptionSetzen();
            sortiereListeAbsteigend();
            umwandlungKultur();
        }
        private void umwandlungKultur()
        {
            // Runs last and only when there is no choice list, so display texts from
            // auswahlOptionSetzen are left unconverted.
            if (_optionAuswahlListe == null)
            {
                this.ForEach(x =>
                {
                    x.wert = QuaroVio.Allgemein.Funktionen.Umrechner.umwandlungKultur(x.wert, false);
                });
            }
        }
        private void datumUmwandlung()
        {
            if (_istDatumsFeld)
            {
                this.ForEach(x =>
                {
                    // Convert.ToDateTime throws on an empty or unparsable value, so empty rows are
                    // left as they are and every other row must hold a date here.
                    if (string.IsNullOrEmpty(x.wert)) return;
                    DateTime dt = Convert.ToDateTime(x.wert);
                    x.wert = dt.ToShortDateString();
                });
            }
        }
        private void aenderungenDatum()
        {
            // Only saved, loaded records whose date differs from their original date are used. The
            // first row still on the original date keeps that date in datumOriginal and takes the
            // new one, for example a record moved from day A to day B moves its row from A to B.
            listeDaten.Where(y => y.datenInDatenbank && y.datenGeladen && y.datumOriginal != y.untersuchungsdatum).ToList().ForEach(x =>
            {
                VerlaufTabelle vt = this.Where(z => z.datum == x.datumOriginal).FirstOrDefault();
                if (vt != null)
                {
                    vt.datumOriginal = vt.datum;
                    vt.datum = x.untersuchungsdatum;
                }
            });
        }

        private void fuegeNeueDatensaetzeHinzu()
        {
            if (!_fuegeNeuenDatensatzAn) return;
            // Each unsaved record gets a new row marked neu, with the vktHinzufuegen template as
            // its change marker.
            listeDaten.Where(y => !y.datenInDatenbank).ToList().ForEach(x =>
            {
                Func<PropertyInfo, BasisUntersuchungsdatenPatient, string> holeWert = new Func<PropertyInfo, BasisUntersuchungsdatenPatient, string>(holeWertEigenschaft);
                VerlaufTabelle vt = new VerlaufTabelle(QuaroVio.Allgemein.Auflistungen.AuflistungenKontextMenue.modusBearbeitung.neu)
                {
                    wert = holeWert(_feldEigenschaft, x),
                    wert2 = holeWert(_feldEigenschaft2, x),
                    datum = x.untersuchungsdatum,
                    artAenderung = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeRessource<System.Windows.Controls.ControlTemplate>("vktHinzufuegen")
                };
                if (!string.IsNullOrEmpty(_einheitFest)) vt.einheit = _einheitFest;
                if (_einheitVariabel != AuflistungenEinheitendefinition.einheitendefinitionParameter.unbekannt)
                {
                    // The unit definition list must be stored in the application properties under
                    // einheitendefinition; the definition matching the row date supplies the short
                    // unit name.
                    var einheitendef =
                        ((EinheitendefinitionListe)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(vt.datum);
                    vt.einheit = einheitendef.holeEinheit(_einheitVariabel).bezeichnungKurz;
                }
                this.Add(vt);
            });
        }

        /// <summary>
        /// Returns an empty string when the property or its value is null, otherwise the value's
        /// ToString.
        /// </summary>
        private string holeWertEigenschaft(PropertyInfo eigenschaft, BasisUntersuchungsdatenPatient bup)
        {
            string ret = string.Empty;
            if (eigenschaft != null)
            {
                object o = eigenschaft.GetValue(bup);
                if (o != null) ret = o.ToString();
            }
            return ret;
        }

        private void wertInzwischenGeaendert()
        {
            this.ForEach(x =>
            {
                // Each row is compared with the saved, loaded record of the same date, or with
                // null when no such record has that date.
                BasisUntersuchungsdatenPatient bup = listeDaten.Where(y => y.untersuchungsdatum == x.datum && y.datenGeladen && y.datenInDatenbank).FirstOrDefault();
                x.wertInzwischenGeaendert(bup, _optionAuswahlListe, _feldEigenschaft, _feldEigenschaft2);
            });
        }
        private void auswahlOptionSetzen()
        {
            if (_optionAuswahlListe != null)
            {
                this.ForEach(x =>
                {
                    x.wert = AuswahlOption.holeAnzeigeAenderungshistorieDatenbank(_optionAuswahlListe, _pfadAnzeige, x.wert);
                });
            }
        }

        private void sortiereListeAbsteigend()
        {
            this.Sort(delegate (VerlaufTabelle x, VerlaufTabelle y)
            {
                // Comparing y to x reverses the order, so the latest date comes first.
                return y.datum.CompareTo(x.datum);
            });
        }

        public void setzeStandardwerte(BasisUntersuchungsdatenPatientListe listeDatenGeladen, PropertyInfo feldEigenschaft, PropertyInfo feldEigenschaft2)
        {
            // Short form: no date field, no units and no choice list, and no rows are added for
            // unsaved records.
            setzeStandardwerte(false, string.Empty, AuflistungenEinheitendefinition.einheitendefinitionParameter.unbekannt, null, string.Empty, listeDatenGeladen, feldEigenschaft, feldEigenschaft2, false, string.Empty);
        }

        public void setzeStandardwerte(bool datumsFeld, string einheitFix, AuflistungenEinheitendefinition.einheitendefinitionParameter einheitVariabel, AuswahlOption optionAuswahl, string anzeigePfad, BasisUntersuchungsdatenPatientListe listeDatenGeladen, PropertyInfo feldEigenschaft, string nameFeldDatenbank)
        {
            // Single-property form that adds rows for unsaved records.
            setzeStandardwerte(datumsFeld, einheitFix, einheitVariabel, optionAuswahl, anzeigePfad, listeDatenGeladen, feldEigenschaft, null, true, nameFeldDatenbank);
        }

        public void setzeStandardwerte(bool datumsFeld, string einheitFix, AuflistungenEinheitendefinition.einheitendefinitionParameter einheitVariabel, AuswahlOption optionAuswahl, string anzeigePfad, BasisUntersuchungsdatenPatientListe listeDatenGeladen, PropertyInfo feldEigenschaft, PropertyInfo feldEigenschaft2, bool fuegeNeuenDatensatzAn, string nameFeldDatenbank)
        {
            // Every setting is stored before bearbeiteEintraege because each step reads these
            // fields. listeDatenGeladen must not be null, since the first step queries it.
            _istDatumsFeld = datumsFeld;
            _optionAuswahlListe = optionAuswahl;
            _pfadAnzeige = anzeigePfad;
            listeDaten = listeDatenGeladen;
            _feldEigenschaft = feldEigenschaft;
            _feldEigenschaft2 = feldEigenschaft2;
            _einheitFest = einheitFix;
            _einheitVariabel = einheitVariabel;
            _fuegeNeuenDatensatzAn = fuegeNeuenDatensatzAn;
            _nameFeldDatenbank = nameFeldDatenbank;
            bearbeiteEintraege();
        }
    }
}
