/*
 * Two multi-value converters steer the sub-mask buttons of a view.
 * HoleVektorUntermaskeBefuelltUmrechner returns the "vktPfeilUntermaske" control template when
 * data exist for the shown view, and null otherwise. It reads an appointment, view name, enabled
 * flag, data-check value and own mask from positions 0 to 4. IstButtonUntermaskeAktiv returns
 * whether the button is enabled. Both resolve the view's data type by loading the
 * QuaroVio.Daten.Datenstrukturen assembly and looking up AnsichtWechseln.datenstruktur in its
 * patient data namespace.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner
{
    public class HoleVektorUntermaskeBefuelltUmrechner : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            ControlTemplate ergebnis = null;
            try
            {
                // Only an actual bool false at position 2 stops the converter; a missing or
                // non-bool value carries on.
                var objFokus = HoleObjektAusArray(values, 2);
                if ((objFokus != null)
                    && (objFokus.GetType() == typeof(bool))
                    && !((bool)(objFokus)))
                {// Vektor ist deaktiviert
                    return null;
                }

                // Read directly, so an empty array throws, is reported and yields null.
                var objTermin = values[0];
                var objAnsichtWechseln = HoleObjektAusArray(values, 1);

                var objEigeneMaske = HoleObjektAusArray(values, 4);

                string anwendung = objAnsichtWechseln as string;
                // For preventive medication, position 0 is a bool flag instead of an appointment
                // and position 4 is an int record key. True at position 0 already counts as data;
                // otherwise the key is looked up with DateTime.MinValue as the date. A non-bool
                // position 0 leaves no data found.
                bool istMedikationPraeventiv = ((anwendung != null) && (anwendung == "anwMedikationPraeventiv"));

                bool sindDatenVorhanden = false;

                if (istMedikationPraeventiv)
                {
                    if (objTermin is bool)
                    {
                        bool pideValue = (bool)objTermin;
                        if (pideValue)
                        {
                            sindDatenVorhanden = true;
                        }
                        else if (objEigeneMaske is int)
                        {
                            var pikey = (int)objEigeneMaske;
                            sindDatenVorhanden = MedikationPraeventiv.istDatensatzVorhanden(pikey, DateTime.MinValue);
                        }
                    }
                }
                else
                {
                    // The exact type must be Termin, so derived types are rejected as well;
                    // DependencyProperty.UnsetValue stands for a binding that produced no value.
                    if ((objTermin == null)
                        || (objTermin.Equals(DependencyProperty.UnsetValue))
                        || (objTermin.GetType() != typeof(Termin)))
                    { return null; }
                    Termin termin = (Termin)objTermin;

                    // Position 1 is read directly here, and when no EigeneMaske supplies the type
                    // an unknown type name throws inside ErmittleElementTyp; both cases end in the
                    // catch and yield null.
                    Type elementTyp = ErmittleElementTyp(values[1], objEigeneMaske);

                    var objektDatenpruefung = HoleObjektAusArray(values, 3);
                    sindDatenVorhanden = SindDatenVorhanden(objektDatenpruefung, termin, elementTyp);
                }

                // Fallback when no data were found: position 4 itself may be a value field. A
                // FuzzyDatum or JaNein counts as data when pruefeObEigenschaftBefuellt reports it
                // filled, and a bool counts only when true. An EigeneMaske or an int key matches
                // none of these and leaves the result unchanged.
                if (objEigeneMaske != null)
                { //prüfe Missing-Value
                    if (!sindDatenVorhanden)
                    {
                        object prueflaufMV = objEigeneMaske;
                        if (prueflaufMV is FuzzyDatum)
                        {
                            BasisEingabe basisEingabe = new BasisEingabe();
                            sindDatenVorhanden = basisEingabe.pruefeObEigenschaftBefuellt(
                                prueflaufMV, "null_nichtAngegeben", typeof(FuzzyDatum));
                        }
                        else
                        {
                            if (prueflaufMV is JaNein)
                            {
                                BasisEingabe basisEingabe = new BasisEingabe();
                                sindDatenVorhanden = basisEingabe.pruefeObEigenschaftBefuellt(
                                    prueflaufMV, string.Empty, typeof(JaNein));
                            }
                            else
                            {
                                if (prueflaufMV is bool)
                                {
                                    bool plausibelWertHinzu = (bool)prueflaufMV;
                                    if (plausibelWertHinzu)
                                    { sindDatenVorhanden = true; }
                                }
                            }
                        }
                    }
                }

                if (sindDatenVorhanden)
                {
                    ergebnis = SprachDateien.ladeRessource<ControlTemplate>("vktPfeilUntermaske");
                }

            }
            catch (Exception ex)
            { Fehlermeldungen.meldungNormal(ex); }
            return ergebnis;
        }
        /// <summary>
        /// An EigeneMaske supplies its own type. Otherwise the type is looked up by name in the
        /// patient data namespace of QuaroVio.Daten.
        /// </summary>
        private Type ErmittleElementTyp(object objAnsichtWechseln, object objEigeneMaske)
        {
            Type elementTyp;

            if (objEigeneMaske != null)
            {
                EigeneMaske maske = objEigeneMaske as EigeneMaske;
                if (maske != null)
                {
                    elementTyp = maske.erstelleTypeFuerEigeneMaske();
                    return elementTyp;
                }
            }

            AnsichtWechseln anwechseln = new AnsichtWechseln((string)objAnsichtWechseln);

            var assembly = Assembly.Load("QuaroVio.Daten.Datenstrukturen");
            string namensraum = "QuaroVio.Daten.Datenstrukturen.Patientendaten";
            // The lookup ignores case and throws instead of returning null when no type matches.
            elementTyp = assembly.GetType(namensraum + "." + anwechseln.datenstruktur, true, true);

            return elementTyp;
        }
        /// <summary>
        /// Returns null for positions beyond the array, so trailing bindings are optional: with
        /// three values, positions 3 and 4 both read as null.
        /// </summary>
        private object HoleObjektAusArray(object[] values, int position)
        {
            object ergebnis = null;
            if (values.Length > position)
            {
                ergebnis = values[position];
            }
            return ergebnis;
        }
        /// <summary>
        /// Narrows the appointment check by the runtime type of the data-check value. An insulin
        /// recommendation or a medication kind selects the matching enthaeltDaten overload, and a
        /// photo kind uses enthaeltDatenFotodoku. Null or any other value checks only for the
        /// element type.
        /// </summary>
        private bool SindDatenVorhanden(object objektDatenpruefung, Termin termin, Type elementTyp)
        {
            bool sindDatenVorhanden = false;
            if (objektDatenpruefung != null)
            {
                if (objektDatenpruefung is AuflistungenInsulinTherapie.bisherEmpfohlen)
                {
                    AuflistungenInsulinTherapie.bisherEmpfohlen bisherEm = (AuflistungenInsulinTherapie.bisherEmpfohlen)objektDatenpruefung;
                    sindDatenVorhanden = termin.enthaeltDaten(elementTyp, bisherEm);
                }
                else if (objektDatenpruefung is AuflistungenMedikation.artMedikament)
                {
                    AuflistungenMedikation.artMedikament artMedika = (AuflistungenMedikation.artMedikament)objektDatenpruefung;
                    sindDatenVorhanden = termin.enthaeltDaten(elementTyp, artMedika);
                }
                else if (objektDatenpruefung is AuflistungenFotodokumentation.ArtFoto)
                {
                    AuflistungenFotodokumentation.ArtFoto artFoto = (AuflistungenFotodokumentation.ArtFoto)objektDatenpruefung;
                    sindDatenVorhanden = termin.enthaeltDatenFotodoku(elementTyp, artFoto);
                }
                else
                {
                    sindDatenVorhanden = termin.enthaeltDaten(elementTyp);
                }
            }
            else
            { // Vektoren ohne Eigene Masken
                sindDatenVorhanden = termin.enthaeltDaten(elementTyp);
            }
            return sindDatenVorhanden;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
    /// <summary>
    /// Returns a boxed bool and has no error handling, so a non-string view name or an unknown type
    /// name throws to the caller.
    /// </summary>
    public class IstButtonUntermaskeAktiv : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string anwechseln = (string)values[1];
            AnsichtWechseln ansicht = new AnsichtWechseln(anwechseln);

            var assembly = Assembly.Load("QuaroVio.Daten.Datenstrukturen");
            string namensraum = "QuaroVio.Daten.Datenstrukturen.Patientendaten";
            Type typElement = assembly.GetType(namensraum + "." + ansicht.datenstruktur, true, true);

            // Verlauf views are always enabled, whatever is bound at position 0.
            if (typElement.Equals(typeof(Verlauf)))
            { return true; }

            //  Schritt: wenn keiner der Folgenden passt, wird Button freigeschaltet
            if (typElement.Equals(typeof(Stamm)))
            { // Stammdaten sind immer da
                return true;
            }
            // With a bound record at position 0, only a Verlauf record is examined further; any
            // other record type enables the button.
            if (values[0] != null)
            {
                if (values[0].GetType() != typeof(Verlauf))
                { return true; }

                if (values.Length >= 3)
                {
                    if (values[2] is DateTime)
                    {
                        // Only a DateTime at index 2 is compared; anything else, such as the unset
                        // placeholder, is skipped.
                        if ((DateTime)values[2] == default(DateTime))
                        {
                            return false;
                        }
                    }
                }

                // A Verlauf record of kind ges_Hinweise disables the button; every other kind
                // enables it.
                return !(((Verlauf)values[0]).art == AuflistungenVerlauf.artUntersuchung.ges_Hinweise);
            }

            // Reached only when position 0 is null.
            if (typElement.Equals(typeof(BasisInsulinTherapie)))
            { return true; }
            // Types without an istVonVerlaufAbhaenging property are enabled. Otherwise a fresh
            // instance is created through its public parameterless constructor, the property must
            // hold a bool, and the button is enabled when it is false.
            PropertyInfo istVonVerlaufAbhaenging = typElement.GetProperty("istVonVerlaufAbhaenging");
            if (istVonVerlaufAbhaenging == null)
            { return true; }
            return !(bool)istVonVerlaufAbhaenging.GetValue(assembly.CreateInstance(typElement.FullName), null);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
