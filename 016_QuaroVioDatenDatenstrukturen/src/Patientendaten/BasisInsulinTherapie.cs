/*
 * Holds the data and the reflection-driven helpers shared by every insulin therapy record, each of
 * which keeps a previous ("bisher") side and a recommended ("empfohlen") side. Almost every helper
 * scans a runtime type's properties for marker attributes (side, time of day, insulin type, units,
 * meal distribution, correction factor, pump technique) and then reads, sums, copies, tests or
 * clears the matching values on this instance. The copy helpers move values from one side to the
 * other, either inside one record or from an earlier examination's recommended side into this
 * record's previous side. Setting the nutrition unit triggers the subclass's aktualisiereTherapie.
 * The static loader picks which therapy records to load for output, based on the recommended
 * therapy type of a course entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Insulintherapie;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using Auflistungen = QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Subclasses declare the concrete therapy fields. A property joins a helper below only when it
    /// carries the attribute combination that helper filters for, so adding or removing an
    /// attribute on a subclass property changes which sums, copies, checks and clears include it.
    /// </summary>
    [DataContract]
    [WoerterbucheintragAttribute("wbInsulintherapie")]
    public abstract class BasisInsulinTherapie : BasisUntersuchungsdatenPatient
    {
        private Auflistungen.artInsulinTherapie _artInsulintherapie;
        private Auflistungen.bisherEmpfohlen _bisherEmpfohlen;
        /// <summary>
        /// Unit in which nutrition amounts are expressed. Its short label goes into the
        /// missing-average warning and its long label into the static _bezErnaehrungseinheit.
        /// </summary>
        private Einheit _ernaehrungseinheit;

        /// <summary>
        /// Static, so one value is shared by every instance of every subclass: whichever record
        /// last set ernaehrungseinheit decides the label all of them see. It is only updated from
        /// the ernaehrungseinheit setter.
        /// </summary>
        protected static string _bezErnaehrungseinheit = "";

        /// <summary>
        /// Stored value of the empty insulin type choice. The type checks count a selection as
        /// entered only against this marker, and leereInsulinTypCTICT resets a selection by loading
        /// the entry with this value.
        /// </summary>
        public const string SPEICHERWERTLEERINSULINART = "---";
        public const string ANZAHLINJEKTIONENPUMPE = "P";
        protected const double WERTLEERINSULINEINHEITEN = 0;
        protected const int ANZAHLINJEKTIONEINE = 1;
        protected const int ANZAHLINJEKTIONKEINE = 0;
        /// <summary>
        /// Dose threshold for counting an injection: amounts of 0.5 units or more count as one
        /// injection, and smaller amounts, 0 included, count as none.
        /// </summary>
        protected const double HALBEEINHEIT = 0.5;

        #region Eigenschaften

        public Auflistungen.artInsulinTherapie artInsulintherapie
        {
            get => _artInsulintherapie;
            set => _artInsulintherapie = value;
        }

        public Auflistungen.bisherEmpfohlen bisherEmpfohlen
        {
            get => _bisherEmpfohlen;
            set => _bisherEmpfohlen = value;
        }

        public Einheit ernaehrungseinheit
        {
            get => _ernaehrungseinheit;
            set
            {
                _ernaehrungseinheit = value;
                // Runs after the new unit is stored, so the subclass recalculation works with the
                // new unit. It runs before _bezErnaehrungseinheit is updated, so code inside
                // aktualisiereTherapie that reads that static label still gets the previous unit's
                // text.
                aktualisiereTherapie();
                _bezErnaehrungseinheit = AuswahlOption.holeAuswahlOptionLang(_ernaehrungseinheit);
            }
        }

        [KopierenNichtErlaubt]
        public string pumpentechnologienEmpfohlen
        {
            // Rebuilt on every read from the recommended side's pump technique flags; it is an
            // empty string when no flag is set.
            get => erstelleAusgabePumpentechnologie(Auflistungen.bisherEmpfohlen.empfohlen);
        }

        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            // True for every insulin therapy record, overriding the base class value.
            get => true;
        }

        #endregion

        #region Konstruktoren

        public BasisInsulinTherapie()
        {
        }

        /// <summary>
        /// Only sets the therapy type; the parameterless constructor leaves it at the enum's
        /// default value.
        /// </summary>
        public BasisInsulinTherapie(Auflistungen.artInsulinTherapie art)
        {
            artInsulintherapie = art;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Recomputes the nutrition total of one side. The first pass sums each distribution value
        /// that lacks WertBerechnetAttribute, and the second pass writes that sum into each
        /// computed property of the same side. Leaving the computed property out of the sum keeps
        /// the old total from being added into the new one. Both passes read and write on this
        /// instance, so klassenTyp must be this object's type or a base of it, and every matching
        /// property must hold a double. Example: breakfast 3, lunch 4 and dinner 5 give 12 in the
        /// total field; with no input properties the total becomes 0.
        /// </summary>
        protected void berechneGesamtErnaehrung(Auflistungen.bisherEmpfohlen therapieBisherEmpfohlen, Type klassenTyp)
        {
            var ernaehrungGesamt = (double) 0;

            // Werte aus Therapie beziehen (Tagesverteilung)
            foreach (var eigWert in klassenTyp.GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(InsulintherapieVerteilungErnaehrungAttribute)) &&
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))))
            {
                if (((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eigWert, typeof(BisherEmpfohlenAttribute)))
                    .bisherEmpfohlen.Equals(therapieBisherEmpfohlen))
                {
                    if (!Attribute.IsDefined(eigWert, typeof(WertBerechnetAttribute)))
                        // Nur wenn nicht Attribut Value berechnet, wird der Wert addiert
                        ernaehrungGesamt += (double)eigWert.GetValue(this, null);
                } // Ende if (((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eigWert, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen == therapieBisherEmpfohlen)
            } // Ende foreach

            // Gesamt in Klassenvariable eintragen
            foreach (var eig2 in klassenTyp.GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(InsulintherapieVerteilungErnaehrungAttribute)) &&
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))))
            {
                // Uses the same filter as the first scan, so the total goes only to computed
                // fields of the side it was summed for. If a side has several computed fields,
                // each receives the same total.
                if (((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig2, typeof(BisherEmpfohlenAttribute)))
                    .bisherEmpfohlen.Equals(therapieBisherEmpfohlen))
                {
                    if (Attribute.IsDefined(eig2, typeof(WertBerechnetAttribute)))
                        // Nur wenn Attribut Value berechnet, wird eingetragen
                        eig2.SetValue(this, ernaehrungGesamt, null);
                } // Ende if (((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig2, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen == therapieBisherEmpfohlen)
            } // Ende foreach
        }

        /// <summary>
        /// Returns the fast-insulin units given at one CT time of day for the chosen side. It calls
        /// holeMahlzeitinsulinEinheitCT for the time itself and for each extra slot folded into it,
        /// and adds the results. Example: breakfast 10 units × 0.4, snack 1 5 units × 0.2 and snack
        /// 2 0 units give 4 + 1 + 0 = 5. Times other than breakfast, lunch and late get only their
        /// own value.
        /// </summary>
        protected double berechneMahlzeitinsulinEinheitenCT(Type klassenTyp,
            Auflistungen.bisherEmpfohlen bisherEmpfohlen, Auflistungen.tageszeiten tageszeit)
        {
            // The ICT slots are folded into the CT times of day: breakfast takes snacks 1 and 2,
            // lunch takes snack 3. For the late meal a further slot is added only for the class
            // whose full name matches the localized key, so other therapy classes get just the
            // late value.
            var tageinsulin = holeMahlzeitinsulinEinheitCT(klassenTyp, bisherEmpfohlen, tageszeit);
            switch (tageszeit)
            {
                case Auflistungen.tageszeiten.frueh:
                    tageinsulin += holeMahlzeitinsulinEinheitCT(klassenTyp, bisherEmpfohlen, Auflistungen.tageszeiten.zm1);
                    tageinsulin += holeMahlzeitinsulinEinheitCT(klassenTyp, bisherEmpfohlen, Auflistungen.tageszeiten.zm2);
                    break;
                case Auflistungen.tageszeiten.mittag:
                    tageinsulin += holeMahlzeitinsulinEinheitCT(klassenTyp, bisherEmpfohlen,
                        Auflistungen.tageszeiten.zm3);
                    break;
                case Auflistungen.tageszeiten.spaet:
                    // Compares the runtime type's full name with the namespace prefix joined to a
                    // text loaded from the language files. Unless that loaded text yields exactly
                    // the class name, the extra slot is not added.
                    if (klassenTyp.ToString().Equals("QuaroVio.Daten.Datenstrukturen.Patientendaten." +
                                                     SprachDateien.ladeZeichenKetten(
                                                         "dtstrktInsulintherapiePumpe")))
                        tageinsulin += holeMahlzeitinsulinEinheitCT(klassenTyp, bisherEmpfohlen,
                            Auflistungen.tageszeiten.wocheninsulin);
                    break;
            }

            return tageinsulin;
        }

        /// <summary>
        /// Spreads a weekly dose over seven days, rounded to three decimals with Math.Round's
        /// default midpoint rule (to even). Example: 10 gives 1.42857… and returns 1.429; 14
        /// returns 2.
        /// </summary>
        protected double berechneTaeglicheWochendosis(double wochendosis)
        {
            return Math.Round((wochendosis / 7), 3);
        }

        /// <summary>
        /// Divides a value by the dilution factor and rounds to three decimals, for example 12 with
        /// factor 10 gives 1.2. The int factor is promoted to double, so a factor of 0 raises no
        /// exception but gives infinity (or NaN for a value of 0), which Math.Round passes through
        /// unchanged.
        /// </summary>
        protected double BerechneVerduennung(double wert, int faktorVerduennung)
        {
            return Math.Round(wert / faktorVerduennung, 3);
        }

        /// <summary>
        /// Übernahme der Daten für das Therapiekapitel.
        /// </summary>
        public void uebernehmeTherapieBisherErnaehrung()
        {
            // Copies inside this record: each previous-side meal distribution value goes into the
            // recommended-side property with the same time of day.
            uebernehmeTherapieErnaehrung(this, Auflistungen.bisherEmpfohlen.bisher,
                Auflistungen.bisherEmpfohlen.empfohlen);
        }

        /// <summary>
        /// Übernahme der Daten aus der letzten (vorherigen) Untersuchung.
        /// </summary>
        /// <param name="typUebernahme">Objekt der Daten für die Übernahme.</param>
        public void uebernehmeTherapieLetzteUntersuchungErnaehrung(
            BasisInsulinTherapie typUebernahme)
        {
            // Copies across records: the earlier record's recommended distribution values land in
            // this record's previous side, matched by time of day.
            uebernehmeTherapieErnaehrung(typUebernahme, Auflistungen.bisherEmpfohlen.empfohlen,
                Auflistungen.bisherEmpfohlen.bisher);
        }

        /// <summary>
        /// Daten aus der letzten Insulintherapie in die neue übernehmen. Die Abfrage erfolgt per Attribut.
        /// </summary>
        /// <param name="objektUebernahme">Objekt der zu übernehmenden Daten.</param>
        /// <param name="uebernahmeVon">Übernahme von Therapie "bisher" oder "empfohlen"?</param>
        /// <param name="uebernahmeNach">Übernahme nach Therapie "bisher" oder "empfohlen"?</param>
        private void uebernehmeTherapieErnaehrung(BasisInsulinTherapie objektUebernahme,
            Auflistungen.bisherEmpfohlen uebernahmeVon, Auflistungen.bisherEmpfohlen uebernahmeNach)
        {
            // Source properties need the side, time of day and distribution attributes, plus the
            // source side. For each source, every target property on this instance with the target
            // side and the same time of day receives the value. Source and target are searched on
            // their own runtime types, so a record of another therapy type can be the source.
            // Times of day the target type lacks are skipped, and if several targets match, all of
            // them are overwritten.
            foreach (var eigenschaftUebernahme in objektUebernahme.GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieVerteilungErnaehrungAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(uebernahmeVon)))
            {
                var erikTage =
                    (InsulintherapieTageszeitAttribute)Attribute
                        .GetCustomAttribute(eigenschaftUebernahme,
                            typeof(InsulintherapieTageszeitAttribute));
                if (erikTage != null)
                {
                    var tageszeitUebernahme = erikTage.tageszeiten;

                    foreach (var eigenschaftAnlage in GetType().GetProperties().Where(eig =>
                        Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieVerteilungErnaehrungAttribute)) &&
                        ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                        .bisherEmpfohlen.Equals(uebernahmeNach) &&
                        ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig,
                            typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeitUebernahme)))
                        eigenschaftAnlage.SetValue(this, eigenschaftUebernahme.GetValue(objektUebernahme, null));
                } // Ende if (erikTage != null)
            } // Ende foreach
        }

        /// <summary>
        /// Übernahme der Daten für das Therapiekapitel.
        /// </summary>
        public void uebernehmeTherapieBisherKorrekturfaktor()
        {
            // Same direction as uebernehmeTherapieBisherErnaehrung, but for the correction factor
            // fields: this record's previous side goes into its recommended side.
            uebernehmeTherapieKorrekturfaktor(this, Auflistungen.bisherEmpfohlen.bisher,
                Auflistungen.bisherEmpfohlen.empfohlen);
        }

        /// <summary>
        /// Übernahme der Daten aus der letzten (vorherigen) Untersuchung.
        /// </summary>
        /// <param name="typUebernahme">Objekt der Daten für die Übernahme.</param>
        public void uebernehmeTherapieLetzteUntersuchungKorrekturfaktor(BasisInsulinTherapie typUebernahme)
        {
            // The earlier record's recommended correction factors become this record's previous
            // ones.
            uebernehmeTherapieKorrekturfaktor(typUebernahme, Auflistungen.bisherEmpfohlen.empfohlen,
                Auflistungen.bisherEmpfohlen.bisher);
        }

        /// <summary>
        /// Daten aus der letzten Insulintherapie in die neue übernehmen. Die Abfrage erfolgt per Attribut.
        /// </summary>
        /// <param name="objektUebernahme">Objekt der zu übernehmenden Daten.</param>
        /// <param name="uebernahmeVon">Übernahme von Therapie "bisher" oder "empfohlen"?</param>
        /// <param name="uebernahmeNach">Übernahme nach Therapie "bisher" oder "empfohlen"?</param>
        private void uebernehmeTherapieKorrekturfaktor(BasisInsulinTherapie objektUebernahme,
            Auflistungen.bisherEmpfohlen uebernahmeVon, Auflistungen.bisherEmpfohlen uebernahmeNach)
        {
            // Works like the nutrition copy, but selects properties carrying
            // InsulintherapieKorrekturfaktorAttribute instead of the distribution attribute.
            // Source and target are still paired by side and time of day, and every matching
            // target is overwritten.
            foreach (var eigenschaftUebernahme in objektUebernahme.GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieKorrekturfaktorAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(uebernahmeVon)))
            {
                var erikTage =
                    (InsulintherapieTageszeitAttribute)Attribute
                        .GetCustomAttribute(eigenschaftUebernahme, typeof(InsulintherapieTageszeitAttribute));
                if (erikTage != null)
                {
                    var tageszeitUebernahme = erikTage.tageszeiten;

                    foreach (var eigenschaftAnlage in GetType().GetProperties().Where(eig =>
                        Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieKorrekturfaktorAttribute)) &&
                        ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                        .bisherEmpfohlen.Equals(uebernahmeNach) &&
                        ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig,
                            typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeitUebernahme)))
                        eigenschaftAnlage.SetValue(this, eigenschaftUebernahme.GetValue(objektUebernahme, null));
                } // Ende if (erikTage != null)
            } // Ende foreach
        }

        /// <summary>
        /// Übernahme der Daten für das Therapiekapitel.
        /// </summary>
        public void uebernehmeTherapieBisherInsulin()
        {
            // Copies this record's previous insulin units and type fields into its recommended
            // side by way of uebernehmeTherapieInsulin.
            uebernehmeTherapieInsulin(this, Auflistungen.bisherEmpfohlen.bisher,
                Auflistungen.bisherEmpfohlen.empfohlen);
        }

        /// <summary>
        /// Übernahme der Daten aus der letzten (vorherigen) Untersuchung.
        /// </summary>
        /// <param name="typUebernahme">Objekt der Daten für die Übernahme.</param>
        public void uebernehmeTherapieLetzteUntersuchungInsulin(BasisInsulinTherapie typUebernahme)
        {
            // Moves the earlier record's recommended insulin data into this record's previous
            // side.
            uebernehmeTherapieInsulin(typUebernahme, Auflistungen.bisherEmpfohlen.empfohlen,
                Auflistungen.bisherEmpfohlen.bisher);
        }

        /// <summary>
        /// Übernahme der Daten für das Therapiekapitel.
        /// </summary>
        protected void uebernehmeInsulinpumpenTechnik()
        {
            // Copies this record's previous pump technique flags to its recommended side.
            uebernehmeInsulinpumpenTechnik(this, Auflistungen.bisherEmpfohlen.bisher,
                Auflistungen.bisherEmpfohlen.empfohlen);
        }

        /// <summary>
        /// Übernahme der Daten aus der letzten (vorherigen) Untersuchung.
        /// </summary>
        /// <param name="therapieUebernahme">Objekt der Daten für die Übernahme.</param>
        protected void uebernehmeInsulinpumpenTechnik(BasisInsulinTherapie therapieUebernahme)
        {
            // Takes the earlier record's recommended pump technique into this record's previous
            // side.
            uebernehmeInsulinpumpenTechnik(therapieUebernahme, Auflistungen.bisherEmpfohlen.empfohlen,
                Auflistungen.bisherEmpfohlen.bisher);
        }

        /// <summary>
        /// Daten aus der letzten Insulintherapie in die neue übernehmen. Die Abfrage erfolgt per Attribut.
        /// </summary>
        /// <param name="objektUebernahme">Objekt der zu übernehmenden Daten.</param>
        /// <param name="uebernahmeVon">Übernahme von Therapie "bisher" oder "empfohlen"?</param>
        /// <param name="uebernahmeNach">Übernahme nach Therapie "bisher" oder "empfohlen"?</param>
        protected void uebernehmeInsulinpumpenTechnik(BasisInsulinTherapie objektUebernahme,
            Auflistungen.bisherEmpfohlen uebernahmeVon, Auflistungen.bisherEmpfohlen uebernahmeNach)
        {
            // Pairs source and target by side and by the pump technique kind in
            // InsulinPumpenTechnikAttribute, not by time of day. Every target with the same kind
            // gets the source value; a source kind the target type lacks is skipped.
            foreach (var eigenschaftUebernahme in objektUebernahme.GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulinPumpenTechnikAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(uebernahmeVon)))
            {
                var pumpentechnik =
                    (InsulinPumpenTechnikAttribute)Attribute
                        .GetCustomAttribute(eigenschaftUebernahme, typeof(InsulinPumpenTechnikAttribute));
                if (pumpentechnik != null)
                {
                    var artPumpenTechnik = pumpentechnik.technikPumpenArt;

                    foreach (var eigenschaftAnlage in GetType().GetProperties().Where(eig =>
                        Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulinPumpenTechnikAttribute)) &&
                        ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                        .bisherEmpfohlen.Equals(uebernahmeNach) &&
                        ((InsulinPumpenTechnikAttribute)Attribute.GetCustomAttribute(eig,
                                typeof(InsulinPumpenTechnikAttribute))).technikPumpenArt.Equals(artPumpenTechnik)))
                        eigenschaftAnlage.SetValue(this, eigenschaftUebernahme.GetValue(objektUebernahme, null));
                } // Ende if (pumpentechnik != null)
            } // Ende foreach
        }

        /// <summary>
        /// Daten aus der letzten Insulintherapie in die neue übernehmen. Die Abfrage erfolgt per Attribut.
        /// </summary>
        /// <param name="objektUebernahme">Objekt der zu übernehmenden Daten.</param>
        /// <param name="uebernahmeVon">Übernahme von Therapie "bisher" oder "empfohlen"?</param>
        /// <param name="uebernahmeNach">Übernahme nach Therapie "bisher" oder "empfohlen"?</param>
        private void uebernehmeTherapieInsulin(BasisInsulinTherapie objektUebernahme,
            Auflistungen.bisherEmpfohlen uebernahmeVon, Auflistungen.bisherEmpfohlen uebernahmeNach)
        {
            // Zuerst Übernahme der Insulinart der Injektionen
            foreach (var eigenschaftUebernahme in objektUebernahme.GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(uebernahmeVon)))
            {
                // Pass one handles the unit fields, which carry
                // InsulintherapieInsulinEinheitenAttribute. A source value is written into each
                // target on the target side with the same time of day and the same insulin type
                // from InsulintherapieArtAttribute. Pass two below repeats the match for the
                // fields that lack the units attribute, the same kind that
                // istInsulinTypEingetragen reads as type selections.
                var erikTage =
                    (InsulintherapieTageszeitAttribute)Attribute
                        .GetCustomAttribute(eigenschaftUebernahme, typeof(InsulintherapieTageszeitAttribute));
                var erikArtInsulintherapie =
                    (InsulintherapieArtAttribute)Attribute
                        .GetCustomAttribute(eigenschaftUebernahme, typeof(InsulintherapieArtAttribute));
                // Both attributes are needed to pair source and target, so a source missing either
                // one is left out.
                if ((erikTage != null) && (erikArtInsulintherapie != null))
                {
                    var tageszeitUebernahme = erikTage.tageszeiten;
                    var insulintypUebernahme = erikArtInsulintherapie.insulintyp;

                    foreach (var eigenschaftAnlage in GetType().GetProperties().Where(eig =>
                        Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                        ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                        .bisherEmpfohlen.Equals(uebernahmeNach) &&
                        ((InsulintherapieTageszeitAttribute)
                            Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute)))
                        .tageszeiten.Equals(tageszeitUebernahme) &&
                        ((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig,
                            typeof(InsulintherapieArtAttribute))).insulintyp.Equals(insulintypUebernahme)))
                        eigenschaftAnlage.SetValue(this, eigenschaftUebernahme.GetValue(objektUebernahme, null));
                } // Ende if ((erikTage != null) && (erikArtInsulintherapie != null))
            } // Ende foreach

            // Dann Übernahme der Tagesverteilungsdaten im Abstimmung mit der Therapie
            foreach (var eigenschaftUebernahme in objektUebernahme.GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(uebernahmeVon)))
            {
                // Same pairing by side, time of day and insulin type, limited to fields without
                // the units attribute, so the two passes never write the same property. The unit
                // fields are always copied before these.
                var erikTage =
                    (InsulintherapieTageszeitAttribute)Attribute
                        .GetCustomAttribute(eigenschaftUebernahme, typeof(InsulintherapieTageszeitAttribute));
                var erikArtInsulintherapie =
                    (InsulintherapieArtAttribute)Attribute
                        .GetCustomAttribute(eigenschaftUebernahme, typeof(InsulintherapieArtAttribute));
                if ((erikTage != null) && (erikArtInsulintherapie != null))
                {
                    var tageszeitUebernahme = erikTage.tageszeiten;
                    var insulintypUebernahme = erikArtInsulintherapie.insulintyp;

                    foreach (var eigenschaftAnlage in GetType().GetProperties().Where(eig =>
                        Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                        !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                        ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                        .bisherEmpfohlen.Equals(uebernahmeNach) &&
                        ((InsulintherapieTageszeitAttribute)
                            Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute)))
                        .tageszeiten.Equals(tageszeitUebernahme) &&
                        ((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig,
                            typeof(InsulintherapieArtAttribute))).insulintyp.Equals(insulintypUebernahme)))
                        eigenschaftAnlage.SetValue(this, eigenschaftUebernahme.GetValue(objektUebernahme, null));
                } // Ende if ((erikTage != null) && (erikArtInsulintherapie != null))
            } // Ende foreach
        }

        /// <summary>
        /// Checks one unit/type pair and warns when only one half is given. Units without a type
        /// give the missing-insulin-kind warning, and a type without units gives the missing-units
        /// warning; each warning is shown before false is returned. Both given or neither given
        /// returns true without a message.
        /// </summary>
        protected bool pruefeVollstaendigkeitEinheitTyp(bool einheitEingegeben, bool typEingegeben)
        {
            if (einheitEingegeben && !typEingegeben)
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungInsulinsorteFehlend"),
                    SprachDateien.ladeZeichenKetten("wbAngabeUnvollstaendig"));
                return false;
            }

            if (!einheitEingegeben && typEingegeben)
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungInsulineinheitFehlend"),
                    SprachDateien.ladeZeichenKetten("wbAngabeUnvollstaendig"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prüft ob in der Therapie ein Insulintyp angegeben wurde. Die Eigenschaft wird gesucht und der ermittelte Eintrag (mit dem Text---) 
        /// auf Unterschied geprüft.
        /// Prüfung erfolgt über Attribute.
        /// </summary>
        /// <param name="bisherEmpfohlen">Angabe Bisherige Einstellungen oder empfohlene Einstellungen (für übernommene Daten aus vorheriger Untersuchung).</param>
        /// <returns>Wahr oder falsch ob irgendein Insulintyp eingetragen wurde.</returns>
        protected bool istInsulinTypEingetragen(Auflistungen.bisherEmpfohlen bisherEmpfohlen)
        {
            // Suche die Eigenschaft
            foreach (var eigenschaftTherapie in GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(bisherEmpfohlen)))
                // Prüfe ob der Eintrag gefüllt ist
                if (AuswahlOption.pruefeObWertEingegeben(
                    (AuswahlOption)eigenschaftTherapie.GetValue(this, null),
                    SPEICHERWERTLEERINSULINART))
                    return true;

            // Reached when no type selection on that side differs from the empty marker, including
            // when the type has no such property. Each matching value is cast to AuswahlOption, so
            // these properties must hold AuswahlOption values.
            return false;
        }

        /// <summary>
        /// Prüft ob in der Therapie ein bestimmter Insulintyp angegeben wurde. Die Eigenschaft wird gesucht und der ermittelte Eintrag (mit Standardwert) 
        /// auf Unterschied geprüft.
        /// Prüfung erfolgt über Attribute.
        /// </summary>
        /// <param name="bisherEmpfohlen">Angabe Bisherige Einstellungen oder empfohlene Einstellungen (für übernommene Daten aus vorheriger Untersuchung).</param>
        /// <param name="insulinTypPruefung">Zu prüfender Insulintyp.</param>
        /// <returns>Wahr, wenn eine Eintrag vorhanden im ansonsten falsch.</returns>
        protected bool istInsulinTypEingetragen(Auflistungen.bisherEmpfohlen bisherEmpfohlen,
            Auflistungen.insulinTyp insulinTypPruefung)
        {
            // Suche die Eigenschaft
            foreach (var eigenschaftTherapie in GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(bisherEmpfohlen) &&
                ((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieArtAttribute)))
                .insulintyp.Equals(insulinTypPruefung)))
                // Prüfe ob der Eintrag gefüllt ist
                if (AuswahlOption.pruefeObWertEingegeben(
                    (AuswahlOption)eigenschaftTherapie.GetValue(this, null), SPEICHERWERTLEERINSULINART))
                    return true;

            // Also false when the subclass has no type selection for this insulin type on that
            // side. The first entered match returns true at once.
            return false;
        }

        /// <summary>
        /// Prüft ob in der Therapie eine Einheit angegeben wurde. Die Eigenschaft wird gesucht und der ermittelte Eintrag auf Unterschied (Integer mit 0) 
        /// auf Unterschied geprüft.
        /// Prüfung erfolgt über Attribute.
        /// </summary>
        /// <param name="bisherEmpfohlen">Angabe Bisherige Einstellungen oder empfohlene Einstellungen (für übernommene Daten aus vorheriger Untersuchung).</param>
        /// <returns>Wahr oder falsch ob irgendeine Insulineinheit eingetragen wurde.</returns>
        protected bool istInsulinEinheitEingetragen(Auflistungen.bisherEmpfohlen bisherEmpfohlen)
        {
            // Suche die Eigenschaft
            foreach (var eigenschaftTherapie in GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(bisherEmpfohlen)))
                // Prüfe ob der Eintrag null, wenn null dann Wert nicht erfasst
                if (Datenpruefung.pruefeObWertEingegeben((double)eigenschaftTherapie.GetValue(this, null)))
                    return true;

            // False when every unit field of the side counts as not entered by
            // Datenpruefung.pruefeObWertEingegeben, or when no such field exists; the first
            // entered field ends the search with true. Each value is unboxed as double, so unit
            // properties must be double.
            return false;
        }

        /// <summary>
        /// Prüft ob in der Therapie für einen bestimmten Insulintyp eine Einheit angegeben wurde. Die Eigenschaft wird gesucht und der ermittelte Eintrag (mit 0) 
        /// auf Unterschied geprüft.
        /// Prüfung erfolgt über Attribute.
        /// </summary>
        /// <param name="bisherEmpfohlen">Angabe Bisherige Einstellungen oder empfohlene Einstellungen (für übernommene Daten aus vorheriger Untersuchung).</param>
        /// <param name="insulinTypPruefung">Zu prüfender Insulintyp.</param>
        /// <returns>Wahr oder falsch ob eine Eintrag vorhanden ist.</returns>
        protected bool istInsulinEinheitEingetragen(Auflistungen.bisherEmpfohlen bisherEmpfohlen,
            Auflistungen.insulinTyp insulinTypPruefung)
        {
            // Suche die Eigenschaft
            foreach (var eigenschaftTherapie in GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(bisherEmpfohlen) &&
                ((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieArtAttribute)))
                .insulintyp.Equals(insulinTypPruefung)))
                // Prüfe ob der Eintrag null, wenn null dann Wert nicht erfasst
                if (Datenpruefung.pruefeObWertEingegeben((double)eigenschaftTherapie.GetValue(this, null)))
                    return true;

            // The filter matches on side and insulin type only, across all times of day, so one
            // entered time is enough to return true.
            return false;
        }

        /// <summary>
        /// Ermittelt bei einer Mahlzeit das eingetragenen Insulin in Einheiten.
        /// Prüfung erfolgt über Attribute.
        /// </summary>
        /// <param name="klassenTyp">Typ der abgefragten Klasse.</param>
        /// <param name="bisherEmpfohlen">Angabe Bisherige Einstellungen oder empfohlene Einstellungen (für übernommene Daten aus vorheriger Untersuchung).</param>
        /// <param name="tageszeit">Die zu ermittelnde Tageszeit.</param>
        /// <returns>Ermittelter Wert aus den Therapiedaten (Mahlzeitverteilung * Insulindosis).</returns>
        private double holeMahlzeitinsulinEinheitCT(Type klassenTyp, Auflistungen.bisherEmpfohlen bisherEmpfohlen,
            Auflistungen.tageszeiten tageszeit)
        {
            // The distribution share and the fast-insulin dose are searched on klassenTyp's
            // properties for the chosen side and time of day, with correction factor fields left
            // out, but both are read from this instance. If several properties of one kind match,
            // the last one in reflection order wins, because each match overwrites rather than
            // adds. A missing share or dose stays 0, so the product is 0.
            var mahlzeitverteilung = (double)0;
            var insulindosis = (double)0;

            // Suche die Eigenschaften und ermittle die Werte
            foreach (var eigenschaft in klassenTyp.GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(bisherEmpfohlen) &&
                ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig,
                    typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit) &&
                !Attribute.IsDefined(eig, typeof(InsulintherapieKorrekturfaktorAttribute))))
            {
                // Hole aktuellen Wert Verteilung
                if (Attribute.IsDefined(eigenschaft, typeof(InsulintherapieVerteilungErnaehrungAttribute)))
                    mahlzeitverteilung = (double)eigenschaft.GetValue(this, null);

                // Hole Wert Insulineinheit
                if (Attribute.IsDefined(eigenschaft, typeof(InsulintherapieInsulinEinheitenAttribute)))
                {
                    var erkanntInsulinart =
                        (InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eigenschaft,
                            typeof(InsulintherapieArtAttribute));
                    // Only fast insulin counts toward the meal dose; delayed or other insulin
                    // types at the same time are ignored.
                    if (erkanntInsulinart != null)
                        if (erkanntInsulinart.insulintyp.Equals(Auflistungen.insulinTyp.schnell))
                            insulindosis = (double)eigenschaft.GetValue(this, null);
                } // Ende if (Attribute.IsDefined(eigenschaft, typeof(InsulintherapieInsulinEinheitenAttribute)))
            } // Ende foreach
            // Example: 8 units of fast insulin with a meal share of 0.5 give 4.
            return insulindosis * mahlzeitverteilung;
        }

        /// <summary>
        /// Counts one injection for any dose of at least half a unit: 0.5 returns 1, and 0.49
        /// returns 0.
        /// </summary>
        protected int holeAnzahlInjektionen(double anzahl)
        {
            if (anzahl >= HALBEEINHEIT)
                return ANZAHLINJEKTIONEINE;
            return ANZAHLINJEKTIONKEINE;
        }

        /// <summary>
        /// Like the one-argument overload, but a dose close in time to the previous one is not
        /// counted again. Both times are reduced to seconds since midnight, so only the clock time
        /// matters and the date is ignored.
        /// </summary>
        public int holeAnzahlInjektionen(double anzahl, DateTime uhrzeit, DateTime uhrzeitVorherig)
        {
            if (anzahl >= HALBEEINHEIT)
            {
                // DateTime.MinValue stands for no previous injection; then any dose of 0.5 or more
                // counts as one.
                if (uhrzeitVorherig != DateTime.MinValue)
                {
                    // More than 600 seconds must lie between the two clock times. Example:
                    // previous 08:00 and current 08:15 give 900 and return 1, while 08:05 gives
                    // 300 and exactly 08:10 gives 600, both returning 0. The difference does not
                    // wrap past midnight, so previous 23:55 and current 00:05 give a negative
                    // value and return 0. A current time of DateTime.MinValue counts as 0 seconds
                    // and also returns 0.
                    if (berechneSekunden(uhrzeit) - berechneSekunden(uhrzeitVorherig) > (60 * 10))
                        return ANZAHLINJEKTIONEINE;
                    return ANZAHLINJEKTIONKEINE;
                } // Ende if (uhrzeitVorherig != DateTime.MinValue)

                return ANZAHLINJEKTIONEINE;
            }

            return ANZAHLINJEKTIONKEINE;
        }

        /// <summary>
        /// Converts the time of day of a DateTime to seconds since midnight, ignoring the date;
        /// DateTime.MinValue gives 0. Example: 13:30:15 gives 46800 + 1800 + 15 = 48615. Any
        /// exception is reported through Fehlermeldungen and also yields 0.
        /// </summary>
        private int berechneSekunden(DateTime uhrzeit)
        {
            if (uhrzeit == DateTime.MinValue)
                return 0;
            try
            {
                var stunden = uhrzeit.Hour;
                var minuten = uhrzeit.Minute;
                var sekunden = uhrzeit.Second;
                return (stunden * 3600) + (minuten * 60) + sekunden;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                return 0;
            }
        }

        /// <summary>
        /// Parses an "HH:mm:ss" text into seconds since midnight; null or empty gives 0. Example:
        /// "08:15:30" gives 28800 + 900 + 30 = 29730. Fewer than three parts or a non-numeric part
        /// throws inside the try, which reports the error with the input text and returns 0. Parts
        /// after the third are ignored.
        /// </summary>
        private int berechneSekunden(string uhrzeit)
        {
            if (string.IsNullOrEmpty(uhrzeit))
                return 0;
            try
            {
                var teile = uhrzeit.Split(':');
                var stunden = int.Parse(teile[0]);
                var minuten = int.Parse(teile[1]);
                var sekunden = int.Parse(teile[2]);
                return (stunden * 3600) + (minuten * 60) + sekunden;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex, uhrzeit);
                return 0;
            }
        }

        /// <summary>
        /// Leert bei fehlenden Insulineinheiten einen angegebenen Insulintyp.
        /// Die Abfrage erfolgt per Attributen.
        /// </summary>
        /// <param name="klassenTyp">Typ der abgefragten Klasse.</param>
        protected void leereInsulinTypCTICT(Type klassenTyp)
        {
            // Resets type selections that have no units. For each side, time of day and insulin
            // type, it looks up the unit fields on klassenTyp; where a unit is not entered, it
            // resets the matching type selection on this instance to the empty entry. A
            // fast-insulin selection is reset only when its stored value is "Alt", and a delayed
            // one only when it is "NPH". Any other stored selection stays even without units, and
            // other insulin types are never touched.
            try
            {
                // The three nested enum loops visit every combination, and one try surrounds all
                // of them, so the first exception is reported and ends every remaining
                // combination.
                foreach (Auflistungen.bisherEmpfohlen bisherEmpfohlen in Enum.GetValues(
                    typeof(Auflistungen.bisherEmpfohlen)))
                {
                    foreach (Auflistungen.tageszeiten tageszeit in Enum.GetValues(typeof(Auflistungen.tageszeiten)))
                    {
                        foreach (Auflistungen.insulinTyp insulinTyp in Enum.GetValues(typeof(Auflistungen.insulinTyp)))
                        {
                            // Wenn Insulineinheit nicht gesetzt ist (Attribut InsulintherapieInsulinEinheitenAttribute) alle
                            // Attribute InsulintherapieArtAttribute 
                            foreach (var eigenschaftBekannt in klassenTyp.GetProperties().Where(eig =>
                                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                                Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                                Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                                Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                                (((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig,
                                    typeof(InsulintherapieArtAttribute))).insulintyp.Equals(insulinTyp) &&
                                 ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig,
                                     typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit) &&
                                 ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig,
                                     typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen))))
                            {
                                // Wert nicht gefüllt
                                if (!Datenpruefung.pruefeObWertEingegeben((double)eigenschaftBekannt
                                    .GetValue(this, null)))
                                    // Suche die Eigenschaft und leere den Wert
                                    foreach (var eigenschaft in GetType().GetProperties().Where(eig =>
                                        Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                                        Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                                        Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                                        !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                                        (((InsulintherapieArtAttribute)
                                                    Attribute.GetCustomAttribute(eig,
                                                        typeof(InsulintherapieArtAttribute)))
                                                .insulintyp.Equals(insulinTyp) &&
                                         ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig,
                                             typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit) &&
                                         ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig,
                                             typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen))))
                                        switch (insulinTyp)
                                        {
                                            // Nachschau der Insulinbezeichnung und gegebenenfalls liegt diese anders vor (ändert sich aus Natural-Key zu Speicherwert)
                                            case Auflistungen.insulinTyp.schnell:
                                                // The selection is read as InsulinTypKlar and
                                                // compared through its stored value, not its display
                                                // text; a property of another type makes the cast
                                                // throw and lands in the catch below.
                                                if (AuswahlOption
                                                    .holeAuswahlSpeicherWert((InsulinTypKlar)eigenschaft.GetValue(this,
                                                        null)).Equals("Alt"))
                                                    eigenschaft.SetValue(this,
                                                        InsulinTypKlar.ladeInsulinTyp(SPEICHERWERTLEERINSULINART));
                                                break;
                                            // Delayed-insulin selections are read as
                                            // InsulinTypVerzoegert and reset with that class's own
                                            // empty entry.
                                            case Auflistungen.insulinTyp.verzoegert:
                                                if (AuswahlOption
                                                    .holeAuswahlSpeicherWert((InsulinTypVerzoegert)eigenschaft
                                                        .GetValue(this, null)).Equals("NPH"))
                                                    eigenschaft.SetValue(this,
                                                        InsulinTypVerzoegert.ladeInsulinTyp(
                                                            SPEICHERWERTLEERINSULINART));
                                                break;
                                        }
                            } // Ende foreach (var eigenschaftBekannt ...)
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Löscht die Therapie (des Auflistungenntyp "bisher" oder "empfohlen").
        /// Es wird der jeweilige angegebene Typ für dei Löschung abgesucht.
        /// </summary>
        /// <param name="therapieBisherEmpfohlen">Einträge für Bisherige Therapie "bisher" oder Empfehlungen "empfohlen".</param>
        /// <param name="typ">Typ für die Löschung aus DPVeab.Daten.Datenstrukturen.Patientendaten.</param>
        public void loescheWerte(Auflistungen.bisherEmpfohlen therapieBisherEmpfohlen, Type typ)
        {
            // For FreiesSchema, every property of the given side is cleared, computed ones
            // included. For any other type, properties with WertBerechnetAttribute are kept and
            // the rest are cleared; an ArgumentException from one property is reported and the
            // loop goes on with the next. In both branches the properties are found on typ but set
            // on this instance, so typ must be this object's type or one of its bases. In the
            // FreiesSchema branch an exception from SetValue propagates to the caller.
            if (typ.Equals(typeof(FreiesSchema)))
                foreach (var eigenschaft in typ.GetProperties().Where(eig =>
                    Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                    ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                    .bisherEmpfohlen.Equals(therapieBisherEmpfohlen)))
                    eigenschaft.SetValue(this, null);
            else
                foreach (var eigenschaft in typ.GetProperties().Where(eig =>
                    Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                    !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)) &&
                    ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                    .bisherEmpfohlen.Equals(therapieBisherEmpfohlen)))
                    try
                    {
                        eigenschaft.SetValue(this, null);
                    }
                    catch (ArgumentException ex)
                    {
                        Fehlermeldungen.meldungNormal(ex);
                    }
        }

        protected string erstelleAusgabePumpentechnologie(Auflistungen.bisherEmpfohlen artBisherEmpfohlen)
        {
            var ausgabeText = string.Empty;
            // Each pump technique flag of the side is unboxed as bool, so these properties must be
            // bool; only flags set to true add their localized name.
            foreach (var eigTechnik in GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulinPumpenTechnikAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute)))
                .bisherEmpfohlen.Equals(artBisherEmpfohlen)))
                if ((bool)eigTechnik.GetValue(this, null))
                {
                    var attInsulinPT =
                        (InsulinPumpenTechnikAttribute)Attribute.GetCustomAttribute(eigTechnik,
                            typeof(InsulinPumpenTechnikAttribute));
                    if (attInsulinPT != null)
                    {
                        // A separator goes before every name except the first. Example: two set
                        // flags give "NameA, NameB", and no set flag gives an empty string. The
                        // order follows Type.GetProperties, which guarantees no particular order.
                        ausgabeText += !string.IsNullOrEmpty(ausgabeText) ? ", " : string.Empty;
                        ausgabeText +=
                            SprachDateien.ladeWoerterbuchEintragAusEnum<Auflistungen.artTechnikPumpe>(attInsulinPT
                                .technikPumpenArt);
                    }
                } // Ende foreach

            return ausgabeText;
        }

        /// <summary>
        /// Shows a warning whose text and title both get the short label of the current nutrition
        /// unit inserted, each loaded from its own dictionary key.
        /// </summary>
        protected void schreibeMeldungInsulinDurchschnittlicheErnaehrungFehlend()
        {
            var einheit = AuswahlOption.holeAuswahlOptionKurz(ernaehrungseinheit);
            MeldungWarnung.meldung(
                ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbMeldungInsulinDurchschnittlicheErnaehrungFehlend", einheit),
                ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbDurchschnittlichFehlt",
                    einheit));
        }

        /// <summary>
        /// Loads the records needed to print the recommended therapy of one examination, identified
        /// by the patient number from stamm and the examination date from verl. The list receives
        /// one record for the recommended therapy type. For a pump, the recommended basal rate is
        /// added as a second entry when basal is true; for no therapy, the nutrition record is
        /// added only when keineInsulintherapieEmpfohlen is set. A therapy type not handled in the
        /// switch returns an empty list.
        /// </summary>
        public static BasisInsulinTherapieListe ladeDatenInsulintherapieFuerAusgabe(Stamm stamm, Verlauf verl,
            bool basal)
        {
            var lstTherapie = new BasisInsulinTherapieListe();

            // Daten für Untersuchung abfragen
            var datumUntersuchung = verl.untersuchungsdatum;
            var patnr = stamm.patnummer;

            // Therapietyp und Daten ermitteln
            switch (verl.artInsulintherapieEmpfohlen)
            {
                case Auflistungen.artInsulinTherapie.ct:
                    lstTherapie.Add(CT.ladeTherapieFuerAusgabe(patnr, datumUntersuchung));
                    break;
                case Auflistungen.artInsulinTherapie.mischinsulin:
                    lstTherapie.Add(Mischinsulin.ladeTherapieFuerAusgabe(patnr, datumUntersuchung));
                    break;
                case Auflistungen.artInsulinTherapie.ict:
                    lstTherapie.Add(ICT.ladeTherapieFuerAusgabe(patnr, datumUntersuchung));
                    break;
                case Auflistungen.artInsulinTherapie.pumpe:
                    lstTherapie.Add(Pumpe.ladeTherapieFuerAusgabe(patnr, datumUntersuchung));
                    if (basal)
                    {
                        // The basal rate's lstTherapie is filled from the loaded rate itself, with
                        // true as second argument, before the rate is added to the result.
                        var basr = Basalrate.ladeBasalrateEmpfohlen(patnr, datumUntersuchung);
                        basr.lstTherapie = new struktBasalrateListeListe(basr, true);
                        lstTherapie.Add(basr);
                    }

                    break;
                case Auflistungen.artInsulinTherapie.frei:
                    lstTherapie.Add(FreiesSchema.ladeTherapieFuerAusgabe(patnr, datumUntersuchung));
                    break;
                case Auflistungen.artInsulinTherapie.keine:
                    if (verl.keineInsulintherapieEmpfohlen)
                        lstTherapie.Add(Ernaehrung.ladeTherapieFuerAusgabe(patnr, datumUntersuchung));
                    break;
                case Auflistungen.artInsulinTherapie.minimal:
                    lstTherapie.Add(Minimaldokumentation.ladeTherapieFuerAusgabe(patnr, datumUntersuchung));
                    break;
            } // Ende switch (verl.artInsulintherapieEmpfohlen)

            return lstTherapie;
        }

        #endregion

        #region abstrakte Methoden

        /// <summary>
        /// Each concrete therapy type implements these. Members with a bisherEmpfohlen argument
        /// work on whichever side, previous or recommended, the caller passes.
        /// </summary>
        public abstract bool pruefeObWerteEingegeben(Auflistungen.bisherEmpfohlen therapieBisherEmpfohlen);
        public abstract CT uebertrageNachCT(CT ergebnis, Auflistungen.bisherEmpfohlen therapieBisherEmpfohlen);

        /// <summary>
        /// Prüft die Vollständigkeit der eingetragenen Daten.
        /// </summary>
        /// <returns>Wahr wenn die Angaben Vollständig sind, ansonsten falsch.</returns>
        public abstract bool pruefeVollstaendigkeit(Auflistungen.bisherEmpfohlen therapieBisherEmpfohlen);

        /// <summary>
        /// Aktualisiert die Therapiedaten, wenn sich Werte ändern.
        /// </summary>
        public abstract void aktualisiereTherapie();

        /// <summary>
        /// Receives the nutrition unit as an argument, unlike aktualisiereTherapie, which the
        /// ernaehrungseinheit setter calls without one after storing the new unit.
        /// </summary>
        public abstract void FuehreBerechnungenDurch(Einheit einheitErnaehrung);
        public abstract void uebernehmeTherapieFruehereUntersuchung(BasisInsulinTherapie insulintherapieUebernahme);
        public abstract void uebernehmeTherapieBisher();
        public abstract void setzeInsulinpraeparat(Auflistungen.bisherEmpfohlen bishEmpf, string praeparate);
        public abstract List<string> ermittleFelderMedikation(Auflistungen.bisherEmpfohlen therapieBisherEmpfohlen);

        public abstract string berichtsdatei();

        public abstract string holeArztbriefdatei();

        #endregion
    }
}
