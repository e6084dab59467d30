/*
 * Works out, for a context-menu entry, which data type and property it points to and the caption
 * of that property. The constructor stores the menu entry, patient record, unit and optional date,
 * then resolves them in a fixed chain: the type from the entry's class name, the property from its
 * field name, and the caption from that property. The caption is produced by
 * BasisEingabe.erstelleBeschriftung.
 */
using System;
using System.Reflection;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;

namespace QuaroVio.Daten.Funktionen
{
    /// <summary>
    ///     Erstellt die Beschriftungen anhand der übergebenen Informationen - über ein Statusobjekt
    /// </summary>
    public class KontextmenueBeschriftung
    {
        public Type typ { get; set; }

        public PropertyInfo eigenschaft { get; set; }

        public string beschriftungMerkmal { get; set; }

        /// <summary>
        /// Passes a null date to the full constructor, so the caption is built without an
        /// examination date.
        /// </summary>
        public KontextmenueBeschriftung(Kontextmenue kontextmenue, Stamm stamm, string einheit)
            : this(kontextmenue, stamm, einheit, null)
        {
        }

        /// <summary>
        /// Field initialisers run before the constructor body, so this assembly is already loaded
        /// when setzeTyp needs it.
        /// </summary>
        private Assembly _assemblyDaten = Assembly.Load("QuaroVio.Daten.Datenstrukturen");
        private string _einheitErnaehrung = string.Empty;
        private Stamm _stamm;
        private DateTime? _untersuchungsdatum;
        private Kontextmenue _kontextMenue;

        public KontextmenueBeschriftung(Kontextmenue kontextmenue, Stamm stamm, string einheit,
            DateTime? datum)
        {
            _kontextMenue = kontextmenue;
            _stamm = stamm;
            _einheitErnaehrung = einheit;
            _untersuchungsdatum = datum;
            initialisiere();
        }

        private void initialisiere()
        {
            // The order is required: setzeEigenschaft reads typ, and setzeBeschriftung reads
            // eigenschaft.
            setzeTyp();
            setzeEigenschaft();
            setzeBeschriftung();
        }

        private void setzeTyp()
        {
            // With throwOnError true, an unknown class name throws instead of leaving typ null.
            // With ignoreCase false, the case of the name must match exactly.
            typ = _assemblyDaten.GetType(
                $"QuaroVio.Daten.Datenstrukturen.Patientendaten.{_kontextMenue.klasse}", true, false);
        }

        private void setzeEigenschaft()
        {
            // GetProperty returns null when the type has no public property of that name, and that
            // null is passed on to the caption builder.
            eigenschaft = typ.GetProperty(_kontextMenue.feld);
        }

        /// <summary>
        ///     Erstellt die Beschriftung des Merkmals anhand der zuvor über <see cref="setzeEigenschaft"/>
        ///     gesetzten Eigenschaft.
        /// </summary>
        private void setzeBeschriftung()
        {
            beschriftungMerkmal = BasisEingabe.erstelleBeschriftung(eigenschaft, _stamm, _einheitErnaehrung,
                _untersuchungsdatum);
        }
    }
}
