/*
 * Estimates a value from the examination's HbA1c entry with a linear formula whose constants and
 * rounding depend on the examination's blood glucose unit. The HbA1c value is first converted to
 * "%" by the base class's RechneEinheitUm. For example, an HbA1c of 7 % gives 7 × 28.7 − 46.7 =
 * 154.2, rounded to 0 places, for "mg/dl", or 7 × 1.59 − 2.59 = 8.54, rounded to 1 place, for
 * "mmol/l".
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using System.Collections.Generic;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
    public class LaborwertBerechnungADAG
        : LaborwertBerechnungUmrechnungEinheitBasis
    {
        /// <summary>
        /// Set by each BerechneWert call from the chosen glucose unit, so the rounding reported
        /// afterwards matches the last calculation.
        /// </summary>
        int _anzahlKommastellungRundungEinheit;
        protected override int AnzahlNachkommastellenRundung => _anzahlKommastellungRundungEinheit;

        public LaborwertBerechnungADAG( LaborUntersuchung laborUntersuchung,
                                        List<AuflistungenLabor.artLaborwert> listeLaborwerteBerechnung )
            : base( laborUntersuchung, listeLaborwerteBerechnung ) { }

        protected override double? BerechneWert()
        {
            Laborwert laborwertHbA1c
                = (Laborwert)_laborUntersuchung.Laborwerte[ AuflistungenLabor.artLaborwert.hba1c ];

            if (laborwertHbA1c > 0)
            {
                Einheit einheitBlutzuckerEinheit = _laborUntersuchung.einheitendefinition.blutzucker;
                double faktor = 0;
                double moltiplikator = 0;
                // A unit other than the two cases leaves factor and offset at zero, so the result
                // is 0 and the rounding keeps its earlier value.
                switch (AuswahlOption.holeAuswahlSpeicherWert( einheitBlutzuckerEinheit ))
                {
                    case "mmol/l":
                        faktor = 1.59;
                        moltiplikator = 2.59;
                        _anzahlKommastellungRundungEinheit = 1;
                        break;

                    case "mg/dl":
                        faktor = 28.7;
                        moltiplikator = 46.7;
                        _anzahlKommastellungRundungEinheit = 0;
                        break;
                }
                double? DCCT
                    = RechneEinheitUm( laborwertHbA1c, _laborUntersuchung.einheitendefinition.hba1c, "%" ,
                                       "Einheiten.Einheit_hba1c", _laborUntersuchung.validierungErlaubt );
                // A missing or non-positive converted value ends in null rather than a negative
                // estimate.
                if(DCCT > 0)
                {
                    return DCCT * faktor - moltiplikator;
                }
            }
            return null;
        }
    }
}
