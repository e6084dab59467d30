/*
 * Holds the ICT-specific part of an insulin therapy record: checks on entered and complete values,
 * conversion into a CT record, carry-over of values, and static load, save and delete calls. The
 * checks find their fields by reflection, picking properties by attributes for side (bisher or
 * empfohlen), time slot, insulin type and whether the property holds units. The transfer to CT
 * folds the extra meal slots ZM1, ZM2 and ZM3 into CT's four day periods (morning, midday,
 * evening, late). The static methods pass patient number, date and path to
 * DatenbehaelterUntersuchungsdaten, typed with ICTListe and ICT.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    public partial class ICT : BasisInsulintherapieInsulinmengeVerhaeltnis
    {
        #region
        /// <summary>
        /// prüft ob Werte eingegeben wurden
        /// </summary>
        /// <param name="therapieBisherEmpfohlen">Insulintherapie bisher oder empfohlen</param>
        /// <returns></returns>
        public override bool pruefeObWerteEingegeben(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            // Stays false unless a matching property holds a value, so a class with no properties
            // for this side yields false.
            bool werteEingegeben = false;

            // Only properties whose BisherEmpfohlenAttribute names the requested side are checked;
            // the first one that passes the check ends the loop.
            foreach (PropertyInfo testInfo in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen)))
            {
                // A single property that passes pruefeObWerteEingegebenDatentypPruefung is enough
                // for the whole side to count as entered.
                if (pruefeObWerteEingegebenDatentypPruefung(testInfo))
                {
                    werteEingegeben = true;
                    break;
                }
            }
            return werteEingegeben;
        }

        /// <summary>
        /// Gibt es unvollständige Felder in der Insulintherapie
        /// </summary>
        /// <param name="bisherEmpfohlen">bisher oder empfohlen</param>
        /// <returns></returns>
        public override bool pruefeVollstaendigkeit(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            // Per-units-property state: whether units were entered and whether the paired insulin
            // type selection was filled.
            InsulintherapieArtAttribute insulintherapieArtAttribute;
            bool einheitenEingegeben = false;
            bool insulinArtEingegeben = false;
            try
            {
                // Every value of the tageszeiten enum is checked separately, so the units and type
                // for one slot are paired only with each other.
                foreach (AuflistungenInsulinTherapie.tageszeiten tageszeit in Enum.GetValues(typeof(AuflistungenInsulinTherapie.tageszeiten)))
                {
                    // Selects the units properties: those that carry all four attributes and whose
                    // slot and side match the current loop values.
                    foreach (PropertyInfo testInfo in GetType().GetProperties().Where(eig =>
                    {
                        return
                        Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                        ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit) &&
                        ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen);
                    }))
                    {
                        // The flags are reset for each units property so a result from an earlier
                        // slot or type cannot count for this one.
                        einheitenEingegeben = false;
                        insulintherapieArtAttribute = null;
                        insulinArtEingegeben = false;
                        // The value is cast to double, so every property carrying the units
                        // attribute must be a double; any other type throws, which is caught
                        // below.
                        if (Datenpruefung.pruefeObWertEingegeben((double)testInfo.GetValue(this, null)))
                        {
                            einheitenEingegeben = true;
                        }

                        // The insulin type of the units property is used to find the type
                        // selection property that belongs to it.
                        insulintherapieArtAttribute = testInfo.GetCustomAttribute<InsulintherapieArtAttribute>(true);

                        if (insulintherapieArtAttribute != null)
                        {
                            // Selects the partner properties: same attributes but without the
                            // units attribute, with the same insulin type, slot and side.
                            foreach (PropertyInfo test in GetType().GetProperties().Where(eig =>
                            {
                                return
                                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                                Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                                Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                                !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                                ((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieArtAttribute))).insulintyp.Equals(insulintherapieArtAttribute.insulintyp) &&

                                ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit) &&
                                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen);
                            }))
                            {
                                // The value is read as an AuswahlOption and compared against
                                // SPEICHERWERTLEERINSULINART, the stored value for an empty
                                // insulin type.
                                if (AuswahlOptionen.BasisKlassen.AuswahlOption.pruefeObWertEingegeben((AuswahlOptionen.BasisKlassen.AuswahlOption)test.GetValue(this, null), SPEICHERWERTLEERINSULINART))
                                {
                                    insulinArtEingegeben = true;
                                }

                                // The pair is judged by pruefeVollstaendigkeitEinheitTyp from both
                                // flags, and the first rejected pair makes the whole method return
                                // false. insulinArtEingegeben is not reset between partners, so
                                // once set it stays true for later partners of the same units
                                // property.
                                if (!pruefeVollstaendigkeitEinheitTyp(einheitenEingegeben, insulinArtEingegeben))
                                {
                                    return false;
                                }
                            }
                            // Only for fast-acting insulin is the slot also checked against the
                            // nutrition entries, through
                            // pruefeVollstaendigkeitEinheitTypErnaehrung.
                            if (insulintherapieArtAttribute.insulintyp.Equals(AuflistungenInsulinTherapie.insulinTyp.schnell))
                            {
                                if (!pruefeVollstaendigkeitEinheitTypErnaehrung(GetType(), einheitenEingegeben, bisherEmpfohlen, tageszeit))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only reported; the method then carries on to the final return.
                Fehlermeldungen.meldungNormal(ex);
            }
            // Reached when no pair was rejected, including when no properties matched at all.
            return true;
        }

        /// <summary>
        /// überträgt die Daten nach CT
        /// </summary>
        /// <param name="bisherEmpfohlen">bisher oder empfohlen</param>
        /// <param name="ergebnis">CT-Datensatz</param>
        /// <returns></returns>
        public override CT uebertrageNachCT(CT ergebnis, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            // Runs before any assignment, so the fields set in the switch below are the ones left
            // in ergebnis for this side.
            ergebnis.leereFelderFuerUebertrag(bisherEmpfohlen);
            // Each branch writes only the fields of its own side; the other side's fields in
            // ergebnis are left as they were.
            switch (bisherEmpfohlen)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    // Nutrition values are copied one to one, since CT stores the same seven slots
                    // for nutrition.
                    ergebnis.ernaehrungFruehBisher = durchschnittlicheErnaehrungFruehBisher;
                    ergebnis.ernaehrungZM1Bisher = durchschnittlicheErnaehrungZM1Bisher;
                    ergebnis.ernaehrungZM2Bisher = durchschnittlicheErnaehrungZM2Bisher;
                    ergebnis.ernaehrungMittagBisher = durchschnittlicheErnaehrungMittagBisher;
                    ergebnis.ernaehrungZM3Bisher = durchschnittlicheErnaehrungZM3Bisher;
                    ergebnis.ernaehrungAbendBisher = durchschnittlicheErnaehrungAbendBisher;
                    ergebnis.ernaehrungSpaetBisher = durchschnittlicheErnaehrungSpaetBisher;
                    ergebnis.gesamtErnaehrungBisher = gesamtErnaehrungBisher;

                    // Meal insulin units for each of the four CT periods are computed by
                    // berechneMahlzeitinsulinEinheitenCT from the properties of this class type.
                    ergebnis.altinsulinEinheitenMorgensBisher = berechneMahlzeitinsulinEinheitenCT(GetType(), bisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.frueh);
                    ergebnis.altinsulinEinheitenMittagsBisher = berechneMahlzeitinsulinEinheitenCT(GetType(), bisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.mittag);
                    ergebnis.altinsulinEinheitenAbendsBisher = berechneMahlzeitinsulinEinheitenCT(GetType(), bisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.abend);
                    ergebnis.altinsulinEinheitenSpaetBisher = berechneMahlzeitinsulinEinheitenCT(GetType(), bisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.spaet);
                    // Basal units are summed into CT's periods: frueh, ZM1 and ZM2 form the
                    // morning. For example, 10 + 2 + 0 gives 12 morning units.
                    ergebnis.verzoegerungsinsulinEinheitenMorgensBisher = verzoegerungsinsulinEinheitenFruehBisher + verzoegerungsinsulinEinheitenZM1Bisher + verzoegerungsinsulinEinheitenZM2Bisher;
                    // Mittag and ZM3 together form the midday period; evening and late map one to
                    // one.
                    ergebnis.verzoegerungsinsulinEinheitenMittagsBisher = verzoegerungsinsulinEinheitenMittagBisher + verzoegerungsinsulinEinheitenZM3Bisher;
                    ergebnis.verzoegerungsinsulinEinheitenAbendsBisher = verzoegerungsinsulinEinheitenAbendBisher;
                    ergebnis.verzoegerungsinsulinEinheitenSpaetBisher = verzoegerungsinsulinEinheitenSpaetBisher;

                    // The type selections of the slots folded into one period are merged into a
                    // single fast-acting type by holeInsulintypKlar.
                    ergebnis.altinsulinArtMorgensBisher = holeInsulintypKlar(mahlzeiteninsulinArtFruehBisher, mahlzeiteninsulinArtZM1Bisher, mahlzeiteninsulinArtZM2Bisher);
                    ergebnis.altinsulinArtMittagsBisher = holeInsulintypKlar(mahlzeiteninsulinArtMittagBisher, mahlzeiteninsulinArtZM3Bisher);
                    ergebnis.altinsulinArtAbendsBisher = mahlzeiteninsulinArtAbendBisher;
                    ergebnis.altinsulinArtSpaetBisher = mahlzeiteninsulinArtSpaetBisher;
                    // The same merge for the delayed-acting types, done by
                    // holeInsulintypVerzoegert.
                    ergebnis.verzoegerungsinsulinArtMorgensBisher = holeInsulintypVerzoegert(verzoegerungsinsulinArtFruehBisher, verzoegerungsinsulinArtZM1Bisher, verzoegerungsinsulinArtZM2Bisher);
                    ergebnis.verzoegerungsinsulinArtMittagsBisher = holeInsulintypVerzoegert(verzoegerungsinsulinArtMittagBisher, verzoegerungsinsulinArtZM3Bisher);
                    ergebnis.verzoegerungsinsulinArtAbendsBisher = verzoegerungsinsulinArtAbendBisher;
                    ergebnis.verzoegerungsinsulinArtSpaetBisher = verzoegerungsinsulinArtSpaetBisher;
                    // Rounded to a whole number with Math.Round's default midpoint rule (to even),
                    // so 1850.5 becomes 1850 and 1851.5 becomes 1852.
                    ergebnis.gesamtkalorienBisher = (int)Math.Round(gesamtkalorienBisher, 0);
                    ergebnis.insulinpraeparatBisher = insulinpraeparatBisher;
                    ergebnis.korrekturfaktorAltinsulinBisher = berechneKorrekturfaktorCT(bisherEmpfohlen);

                    // The pen flag is set to true for every transfer, while the smart pen flag is
                    // taken from this record.
                    ergebnis.PenBisher = true;
                    ergebnis.SmartPenBisher = SmartPenBisher;

                    ergebnis.durchschnittlichAbweichendeInsulindosis = durchschnittlichAbweichendeDosis;
                    // The number of injection time points is counted by berechneAnzahlInjektionen
                    // for this side.
                    ergebnis.anzahlInjektionszeitpunkteBisher = berechneAnzahlInjektionen(bisherEmpfohlen);
                    // The pump marker and the two read-out totals below are set only in the bisher
                    // branch.
                    ergebnis.pumpe = "n";

                    ergebnis.gesamttagesdosisAusgelesen = 0;
                    ergebnis.gesamtErnaehrungAusgelesen = 0;
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    ergebnis.ernaehrungFruehEmpfohlen = durchschnittlicheErnaehrungFruehEmpfohlen;
                    ergebnis.ernaehrungZM1Empfohlen = durchschnittlicheErnaehrungZM1Empfohlen;
                    ergebnis.ernaehrungZM2Empfohlen = durchschnittlicheErnaehrungZM2Empfohlen;
                    ergebnis.ernaehrungMittagEmpfohlen = durchschnittlicheErnaehrungMittagEmpfohlen;
                    ergebnis.ernaehrungZM3Empfohlen = durchschnittlicheErnaehrungZM3Empfohlen;
                    ergebnis.ernaehrungAbendEmpfohlen = durchschnittlicheErnaehrungAbendEmpfohlen;
                    ergebnis.ernaehrungSpaetEmpfohlen = durchschnittlicheErnaehrungSpaetEmpfohlen;
                    ergebnis.gesamtErnaehrungEmpfohlen = gesamtErnaehrungEmpfohlen;

                    ergebnis.altinsulinEinheitenMorgensEmpfohlen = berechneMahlzeitinsulinEinheitenCT(GetType(), bisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.frueh);
                    ergebnis.altinsulinEinheitenMittagsEmpfohlen = berechneMahlzeitinsulinEinheitenCT(GetType(), bisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.mittag);
                    ergebnis.altinsulinEinheitenAbendsEmpfohlen = berechneMahlzeitinsulinEinheitenCT(GetType(), bisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.abend);
                    ergebnis.altinsulinEinheitenSpaetEmpfohlen = berechneMahlzeitinsulinEinheitenCT(GetType(), bisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.spaet);
                    ergebnis.verzoegerungsinsulinEinheitenMorgensEmpfohlen = verzoegerungsinsulinEinheitenFruehEmpfohlen + verzoegerungsinsulinEinheitenZM1Empfohlen + verzoegerungsinsulinEinheitenZM2Empfohlen;
                    ergebnis.verzoegerungsinsulinEinheitenMittagsEmpfohlen = verzoegerungsinsulinEinheitenMittagEmpfohlen + verzoegerungsinsulinEinheitenZM3Empfohlen;
                    ergebnis.verzoegerungsinsulinEinheitenAbendsEmpfohlen = verzoegerungsinsulinEinheitenAbendEmpfohlen;
                    ergebnis.verzoegerungsinsulinEinheitenSpaetEmpfohlen = verzoegerungsinsulinEinheitenSpaetEmpfohlen;

                    ergebnis.altinsulinArtMorgensEmpfohlen = holeInsulintypKlar(mahlzeiteninsulinArtFruehEmpfohlen, mahlzeiteninsulinArtZM1Empfohlen, mahlzeiteninsulinArtZM2Empfohlen);
                    ergebnis.altinsulinArtMittagsEmpfohlen = holeInsulintypKlar(mahlzeiteninsulinArtMittagEmpfohlen, mahlzeiteninsulinArtZM3Empfohlen);
                    ergebnis.altinsulinArtAbendsEmpfohlen = mahlzeiteninsulinArtAbendEmpfohlen;
                    ergebnis.altinsulinArtSpaetEmpfohlen = mahlzeiteninsulinArtSpaetEmpfohlen;
                    ergebnis.verzoegerungsinsulinArtMorgensEmpfohlen = holeInsulintypVerzoegert(verzoegerungsinsulinArtFruehEmpfohlen, verzoegerungsinsulinArtZM1Empfohlen, verzoegerungsinsulinArtZM2Empfohlen);
                    ergebnis.verzoegerungsinsulinArtMittagsEmpfohlen = holeInsulintypVerzoegert(verzoegerungsinsulinArtMittagEmpfohlen, verzoegerungsinsulinArtZM3Empfohlen);
                    ergebnis.verzoegerungsinsulinArtAbendsEmpfohlen = verzoegerungsinsulinArtAbendEmpfohlen;
                    ergebnis.verzoegerungsinsulinArtSpaetEmpfohlen = verzoegerungsinsulinArtSpaetEmpfohlen;
                    ergebnis.gesamtkalorienEmpfohlen = (int)Math.Round(gesamtkalorienEmpfohlen, 0);
                    ergebnis.insulinpraeparatEmpfohlen = insulinpraeparatEmpfohlen;
                    ergebnis.korrekturfaktorAltinsulinEmpfohlen = berechneKorrekturfaktorCT(bisherEmpfohlen);

                    // Same as the bisher branch: pen set to true, smart pen copied.
                    ergebnis.PenEmpfohlen = true;
                    ergebnis.SmartPenEmpfohlen = SmartPenEmpfohlen;

                    // Unlike the bisher branch, this branch does not touch the deviating dose, the
                    // pump marker or the read-out totals.
                    ergebnis.anzahlInjektionszeitpunkteEmpfohlen = berechneAnzahlInjektionen(bisherEmpfohlen);
                    break;
            }
            // The overview is computed after either branch, marked as ICT. The same ergebnis
            // instance that was passed in is returned.
            ergebnis.berechneUebersicht(ergebnis, bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie.ict);
            return ergebnis;
        }

        /// <summary>
        /// überträgt die Daten von der letzten Untersuchung
        /// </summary>
        /// <param name="insulintherapieUebernahme">Insulintherapie von der die Daten rübergeholt werden</param>
        public override void uebernehmeTherapieFruehereUntersuchung(BasisInsulinTherapie insulintherapieUebernahme)
        {
            // Base fields are carried over first. The cast then throws if the earlier therapy is
            // not an ICT.
            base.uebernehmeTherapieFruehereUntersuchung(insulintherapieUebernahme);
            ICT ictUebernahme = (ICT)insulintherapieUebernahme;
            // The earlier visit's empfohlen values become this visit's bisher values.
            gesamtkalorienBisher = ictUebernahme.gesamtkalorienEmpfohlen;

            bolusrechnerBisher = ictUebernahme.bolusrechnerEmpfohlen;
            insulinpraeparatBisher = ictUebernahme.insulinpraeparatEmpfohlen;
            // berechnungGKH has no side and is copied as it is.
            berechnungGKH = ictUebernahme.berechnungGKH;
            SmartPenBisher = ictUebernahme.SmartPenEmpfohlen;
        }

        /// <summary>
        /// Empfohlene Therapie auf Bisher setzen und umgekehrt
        /// </summary>
        public override void uebernehmeTherapieBisher()
        {
            // Base fields are handled first, then the ICT-specific bisher values are copied into
            // their empfohlen fields.
            base.uebernehmeTherapieBisher();

            gesamtkalorienEmpfohlen = gesamtkalorienBisher;
            bolusrechnerEmpfohlen = bolusrechnerBisher;
            insulinpraeparatEmpfohlen = insulinpraeparatBisher;
            SmartPenEmpfohlen = SmartPenBisher;
        }

        /// <summary>
        /// Writes the preparation text to the field for the given side; any other enum value
        /// changes nothing.
        /// </summary>
        public override void setzeInsulinpraeparat(AuflistungenInsulinTherapie.bisherEmpfohlen bishEmpf, string praeparate)
        {
            switch (bishEmpf)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    insulinpraeparatBisher = praeparate;
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    insulinpraeparatEmpfohlen = praeparate;
                    break;

            }
        }
        /// <summary>
        /// Collects the DPVFeld of every filled insulin type selection on the given side. The list
        /// is not de-duplicated, so a type chosen in two slots appears twice.
        /// </summary>
        public override List<string> ermittleFelderMedikation(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            // On an exception the entries collected up to that point are returned after the
            // report.
            List<string> medikation = new List<string>();
            try
            {
                // Selects type selection properties: slot and type attributes but no units
                // attribute, on the requested side.
                foreach (PropertyInfo testInfo in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) && !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen)))
                {
                    // The cast requires these properties to be of type InsulinTyp.
                    InsulinTyp insulinTyp = (InsulinTyp)testInfo.GetValue(this, null);
                    // Only entries for which IstBefuelltUndDPVFeld holds are added.
                    if (InsulinTyp.IstBefuelltUndDPVFeld(insulinTyp))
                    {
                        medikation.Add(insulinTyp.DPVFeld);
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            return medikation;
        }
        /// <summary>
        /// Bericht für die Behandlungsplanberichte
        /// </summary>
        /// <returns></returns>
        public override string berichtsdatei()
        {
            // Resource name of the ICT treatment plan report layout.
            return "QuaroVio.Client.Berichte.BerichtDateien.BehandlungsplanICT.xaml";
        }
        public override string holeArztbriefdatei()
        {
            // The doctor's letter file comes from the constant DATEIARZTBRIEF.
            return DATEIARZTBRIEF;
        }
        public override void setzeRichtungBerechnung(bool richtung)
        {
            // The direction is stored first, because berechneGKH is run right after it to
            // recompute.
            berechnungGKH = richtung;
            berechneGKH();
        }
        #endregion

        #region
        /// <summary>
        /// lädt den Datensatz zur Bearbeitung
        /// </summary>
        /// <param name="stamm">Stamm-Datensatz</param>
        /// <param name="datum">Datum zudem geladen werden soll</param>
        /// <param name="signatur">Arztkürzel, überprüft, ob auf den Datensatz zugegriffen werden darf </param>
        /// <returns></returns>
        public static ICT ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            // Loads by the master record's patient data with the given signature and an empty
            // path.
            return ladeTherapieFuerBearbeitung(stamm.patnummer, datum, stamm.nachname, stamm.vorname, signatur, string.Empty);
        }

        /// <summary>
        /// lädt den Datensatz zur Bearbeitung
        /// </summary>
        /// <param name="verlauf">Verlaufs-Datensatz</param>
        /// <param name="datum">Datum zudem geladen werden soll</param>
        /// <returns></returns>
        public static ICT ladeDatensatz(Verlauf verlauf, DateTime datum)
        {
            // Same as the overload with a path, with an empty path.
            return ladeDatensatz(verlauf, datum, string.Empty);
        }

        public static ICT ladeDatensatz(Verlauf verlauf, DateTime datum, string pfad)
        {
            // Here the signature is taken from the Verlauf record instead of being passed in.
            return ladeTherapieFuerBearbeitung(verlauf.patnummer, datum, verlauf.nachname, verlauf.vorname, verlauf.signatur, pfad);
        }

        private static ICT ladeTherapieFuerBearbeitung(int patNum, DateTime datum, string nname, string vname, Signatur signatur, string pfad)
        {
            // The raw record is loaded from the container, then passed with name, date and
            // signature through ladeDatensatzFuerBearbeitung. The insulin type reset runs on the
            // result of that step.
            ICT ict = ladeDatensatzFuerBearbeitung<ICT>(DatenbehaelterUntersuchungsdaten.ladeDatensatz<ICTListe, ICT>(patNum, datum, pfad), patNum, nname, vname, datum, signatur);
            ict.leereInsulinTypCTICT(ict.GetType());

            return ict;
        }

        public static ICT ladeTherapieFuerAusgabe(int patNum, DateTime datum)
        {
            // Output loading goes without the signature step; when no record is stored, a new one
            // is made for patient and date.
            ICT ict = DatenbehaelterUntersuchungsdaten.ladeDatensatz<ICTListe, ICT>(patNum, datum, string.Empty);

            if (ict == null)
            {
                ict = new ICT(patNum, datum);
            }
            // Default values are applied to both a loaded record and a newly made one, before the
            // insulin type reset.
            ict.setzeStandardwerte();
            ict.leereInsulinTypCTICT(ict.GetType());

            return ict;
        }

        /// <summary>
        /// überprüft, ob der Datensatz vorhanden ist
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Datum des besuchs</param>
        /// <returns>true, wenn der Datensatz vorhanden ist, false, wenn nicht</returns>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // Looked up by patient number and date in the ICTListe store.
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<ICTListe, ICT>(patNum, datum);
        }

        /// <summary>
        /// speichert den Datensatz ab
        /// </summary>
        /// <param name="datensatz">Datensatz der abgespeichert werden soll</param>
        public static void speichereDatensatz(ICT datensatz, string pfad)
        {
            // Stores the record at the given path through the ICTListe store.
            DatenbehaelterUntersuchungsdaten.speichereDatensatzPfad<ICTListe, ICT>(datensatz, pfad);
        }

        /// <summary>
        /// ändert das Untersuchungsdatum des Datensatzes
        /// </summary>
        /// <param name="datensatz">Datensatz, dessen Daum geändert wird</param>
        public static void aendereUntersuchungsdatum(ICT datensatz)
        {
            // The record itself is passed, so the new date must already be set on it.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<ICTListe, ICT>(datensatz);
        }

        /// <summary>
        /// Datensatz löschen
        /// </summary>
        /// <param name="datensatz">Datensatz der gelöscht werden soll</param>
        public static void loescheDatensatz(BasisInsulinTherapie datensatz)
        {
            // The cast throws if the record is not an ICT; deletion then goes by its patient
            // number and examination date.
            ICT datensatzBasis = (ICT)datensatz;
            loescheDatensatz(datensatzBasis.patnummer, datensatzBasis.untersuchungsdatum);
        }

        /// <summary>
        /// Datensatz löschen
        /// </summary>
        /// <param name="patNr">Patientennummer</param>
        /// <param name="datum">Untersuchungsdatum</param>
        public static void loescheDatensatz(int patNr, DateTime datum)
        {
            // Deletes by the XML alias, the table name, the patient number and the date.
            loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, patNr, datum);
        }
        #endregion
    }
}
