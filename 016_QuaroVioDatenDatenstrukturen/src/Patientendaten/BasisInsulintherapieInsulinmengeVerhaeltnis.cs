/*
 * Keeps the rapid-acting mealtime insulin units and the gram-carbohydrate ratios of an insulin
 * therapy consistent, deriving one from the other for each 'bisher'/'empfohlen' set and time of
 * day. Properties are found by reflection through their attributes. A units property carries
 * BisherEmpfohlen, Tageszeit, InsulinEinheiten and Art attributes, while a ratio property carries
 * GrammErnaehrung instead, and the two pair up when their BisherEmpfohlen and Tageszeit values
 * match. Both directions divide the factor of ernaehrungseinheit by the known value, so
 * FuehreBerechnungenDurch sets that unit before calling aktualisiereTherapie, and _berechnungGKH
 * picks the direction. The same attribute matching copies ratios between sets or from an earlier
 * examination, and checks that distribution values were entered.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Neues.Datenquelle;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using Auflistungen = QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Attributed properties are looked up on the runtime type with GetType(), so properties
    /// declared in derived classes take part in every reflection pass here.
    /// </summary>
    [DataContract]
    public abstract class BasisInsulintherapieInsulinmengeVerhaeltnis : BasisInsulinTherapie
    {
        /// <summary>
        /// Set to true once a ratio pass of berechneGKH(double, ...) reaches its end, so
        /// berechneMahlzeiteninsulin skips its preliminary berechneGKH call. Only this class can
        /// touch the field and it never sets it back to false, so later insulin passes no longer
        /// fill missing ratios first.
        /// </summary>
        private bool _gKHSchonBerechnet;
        // Richtung eingelesen:
        // 1. Insulin in Einheiten ist schon vorhanden und wird genutzt um Verhältnis GKH/Insulin auszurechnen. In der Regel, wenn direkt über die Datenbank Datenaustausch erfolgt.
        // 2 GKH ist schon vorhanden und wird genutzt, um das Insulin auszurechnen. In der Regel findet ein Datenaustausch über einen alten dpvdata Export oder von der Eingabemaske aus statt.

        protected bool _berechnungGKH;

        /// <summary>
        /// Abstract; holeRichtungBerechnung returns _berechnungGKH, which decides whether
        /// aktualisiereTherapie derives ratios or insulin units.
        /// </summary>
        public abstract void setzeRichtungBerechnung(bool richtung);


        /// <summary>
        /// Walks every pair of bisherEmpfohlen and tageszeiten values and passes the value of each
        /// matching rapid-acting units property to the overload below. The property list is fetched
        /// again by reflection for every pair, so the cost grows with the enum sizes times the
        /// property count.
        /// </summary>
        protected void berechneGKH()
        {
            foreach (Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen in Enum.GetValues(typeof(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen)))
            {
                foreach (Auflistungen.AuflistungenInsulinTherapie.tageszeiten tageszeit in Enum.GetValues(typeof(Auflistungen.AuflistungenInsulinTherapie.tageszeiten)))
                {
                    foreach (System.Reflection.PropertyInfo anzahlEinheitenEig in this.GetType().GetProperties().Where(eig => System.Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute))))
                    {
                        if (((BisherEmpfohlenAttribute)System.Attribute.GetCustomAttribute(anzahlEinheitenEig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen))
                        {
                            // The Art attribute is not part of the filter above, so every units
                            // property must also carry InsulintherapieArtAttribute; units of a
                            // type other than schnell get no ratio.
                            if (((InsulintherapieArtAttribute)System.Attribute.GetCustomAttribute(anzahlEinheitenEig, typeof(InsulintherapieArtAttribute))).insulintyp.Equals(Auflistungen.AuflistungenInsulinTherapie.insulinTyp.schnell))
                            {
                                if (((InsulintherapieTageszeitAttribute)System.Attribute.GetCustomAttribute(anzahlEinheitenEig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit))
                                {
                                    // The property value is unboxed straight to double, so units
                                    // properties have to be declared as double.
                                    berechneGKH((double)anzahlEinheitenEig.GetValue(this), bisherEmpfohlen, tageszeit);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Derives the ratio for one set and time of day from the given units. In ratio direction
        /// it always overwrites. Otherwise it runs only when the units are positive and a matching
        /// ratio is still 0, so ratios that were already entered are kept.
        /// </summary>
        protected void berechneGKH(double mahlzeiteninsulinEinheiten, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, Auflistungen.AuflistungenInsulinTherapie.tageszeiten tageszeit)
        {
            bool berechneWertGkhMitZwischenWert = false;
            if (_berechnungGKH)
            {
                berechneWertGkhMitZwischenWert = true;
            }
            else if (mahlzeiteninsulinEinheiten > 0)
            {
                // Insulin direction: look for a ratio of the same set and time that is still 0; a
                // nonzero ratio is left as entered.
                foreach (System.Reflection.PropertyInfo mahlzeiteninsulinGKHEig in this.GetType().GetProperties().Where(eig => System.Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieGrammErnaehrungAttribute))))
                {
                    if (((BisherEmpfohlenAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinGKHEig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen))
                    {
                        if (((InsulintherapieTageszeitAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinGKHEig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit))
                            if ((double)mahlzeiteninsulinGKHEig.GetValue(this) == 0)
                            {
                                berechneWertGkhMitZwischenWert = true;
                            }
                    }
                }
            }

            // In insulin direction, units of 0 or less, or matching ratios that are all filled,
            // end the call here without setting _gKHSchonBerechnet.
            if (!berechneWertGkhMitZwischenWert)
            {
                return;
            }

            // Without a nutrition unit there is no factor to divide, and _gKHSchonBerechnet stays
            // false so a later call can still run the pass.
            if (ernaehrungseinheit == null)
            {
                return;
            }

            foreach (System.Reflection.PropertyInfo mahlzeiteninsulinGKHEig in this.GetType().GetProperties().Where(eig => System.Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieGrammErnaehrungAttribute))))
            {
                if (((BisherEmpfohlenAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinGKHEig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen))
                {
                    if (((InsulintherapieTageszeitAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinGKHEig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit))
                    {
                        double GKHZwischen = 0;
                        if (mahlzeiteninsulinEinheiten != 0)
                        {
                            // Example: with a factor of 10 and 4 units, 10 / 4 gives a ratio of
                            // 2.5; with 3 units it gives 3.333, rounded to 3.33. Units of 0 store
                            // 0 instead of dividing.
                            GKHZwischen = Math.Round(Einheit.holeFaktor(ernaehrungseinheit) / (double)mahlzeiteninsulinEinheiten, 2);
                        }
                        mahlzeiteninsulinGKHEig.SetValue(this, GKHZwischen);
                    }
                }
            }
            // Set even when no ratio property matched, since reaching this line counts as a
            // finished pass.
            _gKHSchonBerechnet = true;
        }

        /// <summary>
        /// Derives insulin units from the stored ratios for every set and time of day. The first
        /// time, it runs berechneGKH() so that ratios still at 0 are filled from the entered units.
        /// Without this, the pass below would turn those entered units into 0.
        /// </summary>
        protected void berechneMahlzeiteninsulin()
        {
            if (!_gKHSchonBerechnet)
            {
                berechneGKH();
            }

            foreach (Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen in Enum.GetValues(typeof(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen)))
            {

                foreach (Auflistungen.AuflistungenInsulinTherapie.tageszeiten tageszeit in Enum.GetValues(typeof(Auflistungen.AuflistungenInsulinTherapie.tageszeiten)))
                {
                    foreach (System.Reflection.PropertyInfo gKHEig in this.GetType().GetProperties().Where(eig => System.Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieGrammErnaehrungAttribute))))
                    {
                        if (((BisherEmpfohlenAttribute)System.Attribute.GetCustomAttribute(gKHEig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen))
                        {
                            if (((InsulintherapieTageszeitAttribute)System.Attribute.GetCustomAttribute(gKHEig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit))
                            {
                                // Ratio properties are unboxed to double as well; each matching
                                // one feeds the overload for its own set and time.
                                berechneMahlzeiteninsulin((double)gKHEig.GetValue(this), bisherEmpfohlen, tageszeit);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of berechneGKH: units = factor / ratio, rounded to three places. It does nothing
        /// in ratio direction or without a nutrition unit. Only rapid-acting units properties of
        /// the same set and time are written.
        /// </summary>
        protected void berechneMahlzeiteninsulin(double gKH, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, Auflistungen.AuflistungenInsulinTherapie.tageszeiten tageszeit)
        {
            if (_berechnungGKH)
            {
                return;
            }

            if (ernaehrungseinheit == null)
            {
                return;
            }

            foreach (System.Reflection.PropertyInfo mahlzeiteninsulinGKHEig in this.GetType().GetProperties().Where(eig => System.Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute))))
            {
                if (((BisherEmpfohlenAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinGKHEig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen))
                {
                    if (((InsulintherapieArtAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinGKHEig, typeof(InsulintherapieArtAttribute))).insulintyp.Equals(Auflistungen.AuflistungenInsulinTherapie.insulinTyp.schnell))
                    {
                        if (((InsulintherapieTageszeitAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinGKHEig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit))
                        {
                            double EinheitMahlzeiteninsulinZwischen = 0;
                            if (gKH != 0)
                            {
                                // Example: a factor of 10 and a ratio of 3.33 give 3.003 units, so
                                // a value entered as 3 comes back slightly changed after a round
                                // trip through the two-place ratio. A ratio of 0 writes 0 units.
                                EinheitMahlzeiteninsulinZwischen = Math.Round(Einheit.holeFaktor(ernaehrungseinheit) / (double)gKH, 3);
                            }
                            mahlzeiteninsulinGKHEig.SetValue(this, EinheitMahlzeiteninsulinZwischen);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies this object's 'bisher' ratios into its own 'empfohlen' ratios of the same time of
        /// day.
        /// </summary>
        protected void uebernehmeTherapieBisherGrammKohlenhydrate()
        {
            uebernehmeTherapieGrammKohlenhydrate(this, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen);
        }

        /// <summary>
        /// Copies the 'empfohlen' ratios of the given therapy object into this object's 'bisher'
        /// ratios; uebernehmeTherapieFruehereUntersuchung passes the earlier examination's therapy.
        /// </summary>
        protected void uebernehmeTherapieLetzteUntersuchungGrammKohlenhydrate(BasisInsulinTherapie typUebernahme)
        {
            uebernehmeTherapieGrammKohlenhydrate(typUebernahme, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher);
        }

        /// <summary>
        /// Source properties are read from the runtime type of objektUebernahme and target
        /// properties from this object's type. Once the source and target sets are fixed, they are
        /// matched by tageszeit alone, and a time of day with no target property is skipped. Values
        /// are copied as objects without conversion, so source and target must share a property
        /// type.
        /// </summary>
        private void uebernehmeTherapieGrammKohlenhydrate(BasisInsulinTherapie objektUebernahme, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen uebernahmeVon, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen uebernahmeNach)
        {
            foreach (System.Reflection.PropertyInfo mahlzeiteninsulinGKHEigVon in objektUebernahme.GetType().GetProperties().Where(eig => System.Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieGrammErnaehrungAttribute)) && ((BisherEmpfohlenAttribute)System.Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(uebernahmeVon)))
            {
                if (mahlzeiteninsulinGKHEigVon.GetCustomAttribute<InsulintherapieTageszeitAttribute>() is InsulintherapieTageszeitAttribute tageszeit)
                {
                    Auflistungen.AuflistungenInsulinTherapie.tageszeiten tageszeitUebernahme = tageszeit.tageszeiten;

                    foreach (System.Reflection.PropertyInfo mahlzeiteninsulinGKHEigNach in this.GetType().GetProperties().Where(eig => System.Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieGrammErnaehrungAttribute))))
                    {
                        if (((BisherEmpfohlenAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinGKHEigNach, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(uebernahmeNach))
                        {
                            if (((InsulintherapieTageszeitAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinGKHEigNach, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeitUebernahme))
                            {
                                mahlzeiteninsulinGKHEigNach.SetValue(this, mahlzeiteninsulinGKHEigVon.GetValue(objektUebernahme));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false and writes the missing-nutrition message when units were entered for a
        /// time of day but a matching distribution value of the same set was not. Property
        /// descriptions come from klassenTyp while values are read from this, so klassenTyp must be
        /// this object's type or one of its bases.
        /// </summary>
        protected bool pruefeVollstaendigkeitEinheitTypErnaehrung(System.Type klassenTyp, bool einheitEingegeben, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, Auflistungen.AuflistungenInsulinTherapie.tageszeiten tageszeit)
        {
            if (!einheitEingegeben)
            {
                return true;
            }

            // Tageszeiten, bei denen kein GKH- oder Insulinwert vorliegt:
            // Abendmahlzeit oder spät: da wird der Wert beim Eintragen nicht access korrekt übernommen.
            // Korrekturinsulin: da ist das KE-Äquivalent des Korrekturinsulins nicht klar bestimmt
            if (tageszeit == Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend || tageszeit == Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet
                || tageszeit == Auflistungen.AuflistungenInsulinTherapie.tageszeiten.wocheninsulin)
            {
                return true;
            }

            foreach (System.Reflection.PropertyInfo mahlzeiteninsulinErnaehrungEig in klassenTyp.GetProperties().Where(eig => System.Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) && System.Attribute.IsDefined(eig, typeof(InsulintherapieVerteilungErnaehrungAttribute))))
            {
                if (((InsulintherapieTageszeitAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinErnaehrungEig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit))
                {
                    if (((BisherEmpfohlenAttribute)System.Attribute.GetCustomAttribute(mahlzeiteninsulinErnaehrungEig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen))
                    {
                        // The first missing value ends the check; later properties are not looked
                        // at.
                        if (!Datenpruefung.pruefeObWertEingegeben((double)mahlzeiteninsulinErnaehrungEig.GetValue(this)))
                        {

                            schreibeMeldungInsulinDurchschnittlicheErnaehrungFehlend();
                            return false;
                        }
                    }
                }
            }
            // Also true when klassenTyp has no matching distribution property for this set and
            // time of day.
            return true;
        }

        public bool holeRichtungBerechnung()
        {
            return _berechnungGKH;
        }

        /// <summary>
        /// Runs the pass for the current direction. Ratio direction rewrites all rapid-acting
        /// ratios from the units, and insulin direction rewrites the rapid-acting units from the
        /// ratios.
        /// </summary>
        public override void aktualisiereTherapie()
        {
            if (_berechnungGKH)
            {
                berechneGKH();
            }
            else
            {
                berechneMahlzeiteninsulin();
            }
        }

        public override void FuehreBerechnungenDurch(Einheit einheitErnaehrung)
        {
            // Set first because both calculation passes return early while ernaehrungseinheit is
            // null.
            this.ernaehrungseinheit = einheitErnaehrung;
            aktualisiereTherapie();
        }

        /// <summary>
        /// Copies four parts of the therapy from the given earlier examination in sequence, insulin
        /// before ratios. For the ratios, that examination's 'empfohlen' set is written into this
        /// object's 'bisher' set.
        /// </summary>
        public override void uebernehmeTherapieFruehereUntersuchung(BasisInsulinTherapie insulintherapieUebernahme)
        {
            uebernehmeTherapieLetzteUntersuchungInsulin(insulintherapieUebernahme);
            uebernehmeTherapieLetzteUntersuchungGrammKohlenhydrate(insulintherapieUebernahme);
            
            uebernehmeTherapieLetzteUntersuchungErnaehrung(insulintherapieUebernahme);
            uebernehmeTherapieLetzteUntersuchungKorrekturfaktor(insulintherapieUebernahme);
        }

        /// <summary>
        /// The same four parts, copied within this object from 'bisher' to 'empfohlen'.
        /// </summary>
        public override void uebernehmeTherapieBisher()
        {
            uebernehmeTherapieBisherInsulin();
            uebernehmeTherapieBisherGrammKohlenhydrate();
            uebernehmeTherapieBisherErnaehrung();
            uebernehmeTherapieBisherKorrekturfaktor();
        }

        /// <summary>
        /// Default values come from a ratio pass over the entered units, which in insulin direction
        /// only fills ratios still at 0.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            berechneGKH();
        }

    }
}
