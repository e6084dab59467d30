/*
 * Reconciles an imported patient record with the stored one, mostly the insulin therapy type and
 * its values. For each of the two therapy slots of Verlauf (IST "Bisher" and SOLL "Empfohlen"),
 * gleicheInsulintherapieArtAb builds a comparison entry and hands the list to the shared record
 * reconciliation. It then either takes over a differing therapy type or collects matching slots
 * for a value-by-value comparison. Therapy records are reached by reflection: Verlauf properties
 * looked up by name, and static load, save and delete methods on the concrete therapy types. Each
 * result is folded into a CT record that both Verlauf objects then share through insulinStandard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

using QuaroVio.Daten.Funktionen.Datenaustausch;

using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Abstract base for concrete imports, which supply the flags and hooks below. The field
    /// _artInsulintherapieUebernommen is the only state shared between calls:
    /// GleicheArtAnUndSpeichereInsulintherapie writes it and gleicheInsulintherapieArtAb reads it
    /// right after each call.
    /// </summary>
    public abstract class ImportAbgleichPatientendatensaetzeBasis : ImportAbgleichPatientendatenBasis
    {
        #region private/protected Eigenschaften

        #region abstract Eigenschaften

        protected abstract bool IstInternerImport { get; }
        protected abstract bool IstImportDPV { get; }
        /// <summary>
        /// Gates two things: saving and clearing therapy records when a type is taken over, and
        /// deleting therapies whose type is no longer used once a type change has happened.
        /// </summary>
        protected abstract bool AngleichInsulintherapie { get; }

        #endregion abstract Eigenschaften

        // Set by GleicheArtAnUndSpeichereInsulintherapie when the therapy type was really taken over.
        private bool _artInsulintherapieUebernommen;

        #endregion private/protected Eigenschaften

        #region Konstruktoren

        /// <summary>
        /// Passes the import kind straight to the base class; this class adds no construction
        /// logic.
        /// </summary>
        public ImportAbgleichPatientendatensaetzeBasis(AuflistungenPatiententransfer.artImport artImport)
            : base(artImport)
        { }

        #endregion Konstruktoren

        #region abstract Methoden

        /// <summary>
        /// Per-area hooks that each concrete import implements; this class declares them without
        /// calling them.
        /// </summary>
        protected abstract void abgleichFotodokumentation(Stamm stamm);
        protected abstract void abgleichMedikationPraeventiv(Stamm stamm);
        protected abstract void abgleichPost(StammListe lstStamm);

        protected abstract void SchreibeUeberschriftProtokoll();

        protected abstract bool PruefeAusschlussTabelle(Type t);

        #endregion abstract Methoden

        #region protected/private Methoden

        #region Patientendaten

        /// <summary>
        /// Short form of the base overload that fills the extra date and text arguments with
        /// DateTime.MinValue and an empty string.
        /// </summary>
        protected void FuehreDatenangleichPatientDurch(BasisEingabe objektImport, BasisEingabe objektDatenbank, Stamm stamm)
        {
            this.FuehreDatenangleichPatientDurch(objektImport, objektDatenbank, stamm, DateTime.MinValue, string.Empty);
        }

        /// <summary>
        /// stammImport serves both as the compared object and as the context Stamm. The method
        /// returns that same instance, not a new one.
        /// </summary>
        protected Stamm gleicheStammdatenAn(Stamm stammImport, Stamm stammWirdUeberschrieben)
        {
            this.FuehreDatenangleichPatientDurch(stammImport, stammWirdUeberschrieben, stammImport);
            return stammImport;
        }

        /// <summary>
        /// Runs in three phases. First it builds the IST and SOLL entries and passes them to the
        /// base reconciliation, using the stored visit date. Then each entry is handled: differing
        /// display texts lead to a type takeover, equal texts put the property into the list for
        /// value comparison if abgleichEinzelwerte is set. Last, obsolete therapy records are
        /// deleted. Example: stored Bisher ict and import Bisher ict, stored Empfohlen pumpe and
        /// import Empfohlen leer. Bisher is collected for value comparison and Empfohlen goes
        /// through the takeover.
        /// </summary>
        protected void gleicheInsulintherapieArtAb(Stamm stamm, KeyValuePair<Verlauf, string> paarImport, KeyValuePair<Verlauf, string> paarDatenbank, bool abgleichEinzelwerte)
        {
            Verlauf verlaufDatenbank = paarDatenbank.Key;
            Verlauf verlaufImport = paarImport.Key;

            DatenabgleichListe ergListe = this.ErstelleListeDatenabgleichInsulintherapieArt(verlaufDatenbank, verlaufImport);
            // Captured before the loop because a takeover overwrites the type property on the
            // losing Verlauf. Without this snapshot the old types would be lost and could not be
            // found for deletion afterwards.
            List<AuflistungenInsulinTherapie.artInsulinTherapie> lstInsulintherapieArten = this.ErmittleAlleInsulintherapieArten(verlaufDatenbank, verlaufImport);

            // Hands the two type entries to the base record reconciliation, using the stored
            // side's visit date. This runs before the loop reads any entry.
            this.RufeDatenabgleichDatensatzAuf(ergListe, stamm, verlaufDatenbank.untersuchungsdatum);

            // Abgleich der einzelnen Insulintherapie-Werte, wenn gewünscht
            List<PropertyInfo> lstAbgleichInsulintherapieWerte = new List<PropertyInfo>();

            // Insulintherapie-Art wurde gewählt => eine ALTE Therapie darf nicht mehr importiert werden
            bool insulintherapieArtGewaehlt = false;

            foreach (Datenabgleich ende in ergListe)
            {
                // Compares the display texts from LadeBezeichnungInsulintherapieArt using string
                // value equality, not the enum values. Two sides with the same empty text
                // therefore count as equal here.
                if (ende.wertImport != ende.wertDatenbank)
                {
                    this.GleicheArtAnUndSpeichereInsulintherapie(stamm, paarDatenbank, paarImport, ende);
                    // The flag is reset at the start of every takeover call, so a takeover that
                    // failed or threw leaves it false and does not mark the type as chosen.
                    if (this._artInsulintherapieUebernommen)
                        insulintherapieArtGewaehlt = true;
                }
                else
                {
                    if (abgleichEinzelwerte)
                        lstAbgleichInsulintherapieWerte.Add(ende.eigenschaft);
                }
            }

            // Skipped when no slot had equal texts or abgleichEinzelwerte was false.
            if (lstAbgleichInsulintherapieWerte.Count > 0)
            {
                this.gleicheInsulintherapieWerteAb(stamm, paarDatenbank, paarImport, lstAbgleichInsulintherapieWerte);
            }

            // Worked case: stored Bisher ict, import Bisher pumpe, and the user picks the import.
            // The captured list then holds ict and pumpe. After the takeover verlaufImport has
            // pumpe in both places checked, so the ICT record for that date is deleted. Either
            // takeover direction leaves the slot equal on both Verlauf objects, so checking
            // verlaufImport covers both.
            if (insulintherapieArtGewaehlt && this.AngleichInsulintherapie)
            {
                this.LoescheInsulintherapien(lstInsulintherapieArten, verlaufImport);
            }
        }

        /// <summary>
        /// The list is typed to BasisInsulinTherapie and dated with the import visit date. Each of
        /// the two entries passes the language key for its caption and the names of the type
        /// property and the "keine" flag property for its slot.
        /// </summary>
        protected DatenabgleichListe ErstelleListeDatenabgleichInsulintherapieArt(Verlauf verlaufDatenbank, Verlauf verlaufImport)
        {
            // eigener Abgleich nur der Insulintherapiearten
            DatenabgleichListe ergListe = new DatenabgleichListe(typeof(BasisInsulinTherapie), verlaufImport.untersuchungsdatum);

            // IST
            ergListe.Add(this.ErstelleDatenabgleichInsulintherapieArt(verlaufDatenbank, verlaufImport, "wbTherapieBisherMinuskel",
                "artInsulintherapieBisher", "keineInsulintherapieBisher"));

            // SOLL
            ergListe.Add(this.ErstelleDatenabgleichInsulintherapieArt(verlaufDatenbank, verlaufImport, "wbTherapieEmpfohlenMinuskel",
                "artInsulintherapieEmpfohlen", "keineInsulintherapieEmpfohlen"));

            return ergListe;
        }

        /// <summary>
        /// True when the Verlauf holds an actual insulin therapy for this IST or SOLL property, not
        /// leer and not a bare keine (nutrition) entry.
        /// </summary>
        protected Boolean IstInsulintherapieArtVorhanden(Verlauf verlauf, PropertyInfo eigenschaftArt, PropertyInfo eigenschaftKeine)
        {
            AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapie = this.ErmittleInsulintherapieArt(verlauf, eigenschaftArt);
            bool keineInsulintherapieVorhanden = (Boolean)eigenschaftKeine.GetValue(verlauf, null);

            bool kein = artInsulintherapie == AuflistungenInsulinTherapie.artInsulinTherapie.leer;
            // "keine" (nutrition) counts as a real therapy only when the matching "keine" flag is set; it
            // without that flag is treated like no therapy.
            bool nurEssen = artInsulintherapie == AuflistungenInsulinTherapie.artInsulinTherapie.keine && !keineInsulintherapieVorhanden;

            // Examples: leer gives false; keine without the flag gives false; keine with the flag
            // gives true; ict or pumpe give true whatever the flag is.
            return !kein && !nurEssen;
        }

        /// <summary>
        /// Collects the types of both slots on both sides, with duplicates removed, so each type is
        /// checked for deletion only once.
        /// </summary>
        protected List<AuflistungenInsulinTherapie.artInsulinTherapie> ErmittleAlleInsulintherapieArten(Verlauf verlaufDatenbank, Verlauf verlaufImport)
        {
            return new List<AuflistungenInsulinTherapie.artInsulinTherapie>
            {
                verlaufDatenbank.artInsulintherapieBisher,
                verlaufDatenbank.artInsulintherapieEmpfohlen,
                verlaufImport.artInsulintherapieBisher,
                verlaufImport.artInsulintherapieEmpfohlen
            }.Distinct()
             .ToList();
        }

        protected void LoescheInsulintherapien(List<AuflistungenInsulinTherapie.artInsulinTherapie> lstInsulintherapieArten, Verlauf verlauf)
        {
            foreach (AuflistungenInsulinTherapie.artInsulinTherapie art in lstInsulintherapieArten)
            {
                // These three types are never deleted here, whatever the Verlauf still holds.
                if (art == AuflistungenInsulinTherapie.artInsulinTherapie.ct
                    || art == AuflistungenInsulinTherapie.artInsulinTherapie.leer
                    || art == AuflistungenInsulinTherapie.artInsulinTherapie.keine)
                {
                    continue;
                }

                // NUR loeschen, wenn Art der Insulintherapie NICHT mehr als Eintrag vorhanden ist
                if (!(verlauf.artInsulintherapieBisher == art || verlauf.artInsulintherapieEmpfohlen == art))
                {
                    // eine nicht mehr gültige in der Vergangenheit, ebenso wie an diesem Tag auf Uhrzeit 00:00:00 gesetzte Therapie löschen
                    try
                    {
                        // The DatentypAttribute on the enum value gives the name of the data class
                        // that stores this therapy type. Without the attribute nothing is deleted.
                        DatentypAttribute datentypAttribut = SprachDateien.ladeAttribut<AuflistungenInsulinTherapie.artInsulinTherapie, DatentypAttribute>(art);

                        if (datentypAttribut != null)
                        {
                            // Lösche dann ggf. angelegte Therapie
                            Type tDaten = Assembly.Load("QuaroVio.Daten.Datenstrukturen").GetType("QuaroVio.Daten.Datenstrukturen.Patientendaten." + datentypAttribut.BezeichnungDatentyp, true, true);
                            MethodInfo methodInfo = tDaten.GetMethod("loescheDatensatz", new Type[] { typeof(int), typeof(DateTime) });
                            // The static loescheDatensatz(int, DateTime) is invoked with no
                            // target, using the patient number and the visit date of the given
                            // Verlauf.
                            methodInfo.Invoke(null, new object[] { verlauf.patnummer, verlauf.untersuchungsdatum });
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is reported and the loop continues with the next type, so one
                        // failing deletion does not stop the others.
                        Fehlermeldungen.meldungNormal(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the winning side and takes its type over. Entries marked automatisch use the
        /// value fixed by ErstelleDatenabgleichInsulintherapieArt; all others are resolved through
        /// ErmittleArtAbgleichWert with the general reconciliation setting. The winning pair is
        /// passed as the kept side and the other pair as the side to overwrite.
        /// </summary>
        protected void GleicheArtAnUndSpeichereInsulintherapie(Stamm stamm, KeyValuePair<Verlauf, string> paarDatenbank, KeyValuePair<Verlauf, string> paarImport, Datenabgleich datenabgleich)
        {
            AuflistungenPatiententransfer.artAbgleichWert artAbgleichWert = datenabgleich.artNachfrageAbgleich == AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer.automatisch
                ? datenabgleich.ArtAbgleichWert
                : ErmittleArtAbgleichWert(datenabgleich, this._abgleichAllgemein);

            // Reset before any work, so the caller never reads a result left over from an earlier
            // entry.
            this._artInsulintherapieUebernommen = false;

            try
            {
                switch (artAbgleichWert)
                {
                    case AuflistungenPatiententransfer.artAbgleichWert.datenbank:
                        // The stored data is kept: paarDatenbank is the kept side and the import
                        // Verlauf is overwritten.
                        this.GleicheArtAnUndSpeichereInsulintherapie(stamm, paarDatenbank, paarImport, datenabgleich.eigenschaft);
                        break;

                    case AuflistungenPatiententransfer.artAbgleichWert.import:
                        // The import data is kept: paarImport is the kept side and the stored
                        // Verlauf is overwritten.
                        this.GleicheArtAnUndSpeichereInsulintherapie(stamm, paarImport, paarDatenbank, datenabgleich.eigenschaft);
                        break;

                    case AuflistungenPatiententransfer.artAbgleichWert.nichtGesetzt:
                        // nichtGesetzt means neither side had a real therapy and no user choice
                        // exists; this throws into the local catch so only a message is shown and
                        // nothing is saved.
                        throw new Exception($"artAbgleichWert ist nicht gesetzt! (Merkmal: {datenabgleich.Merkmal}, Abgleich-Art: {datenabgleich.ArtAbgleichWert})");
                }

                // Reached only if the switch finished without throwing, so a nichtGesetzt value or
                // a failed takeover leaves the flag false.
                this._artInsulintherapieUebernommen = true;
            }
            catch (Exception ex)
            {
                // The error is reported together with the therapy enum type, and the exception
                // goes no further than this method.
                Fehlermeldungen.meldungTyp(ex, typeof(AuflistungenInsulinTherapie.artInsulinTherapie));
            }
        }

        /// <summary>
        /// Reads the therapy type from the given slot property of the pair's Verlauf, then
        /// delegates to the type-based overload below.
        /// </summary>
        protected BasisInsulinTherapie ladeInsulintherapieDatensatz(KeyValuePair<Verlauf, string> paar, PropertyInfo eigenschaftArtInsulintherapie)
        {
            return this.ladeInsulintherapieDatensatz(paar, this.ErmittleInsulintherapieArt(paar.Key, eigenschaftArtInsulintherapie));
        }

        /// <summary>
        /// Loads the therapy record of the given type for the Verlauf's visit date from the given
        /// path; returns null for any type not listed, for example leer.
        /// </summary>
        protected BasisInsulinTherapie ladeInsulintherapieDatensatz(KeyValuePair<Verlauf, string> paar, AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapie)
        {
            BasisInsulinTherapie insulintherapiedaten = null;
            Verlauf veraenderterVerlauf = paar.Key;
            string pfad = paar.Value;
            DateTime datum = veraenderterVerlauf.untersuchungsdatum;

            switch (artInsulintherapie)
            {
                case AuflistungenInsulinTherapie.artInsulinTherapie.ct:
                    // For ct, a CT object already on insulinStandard is preferred over loading
                    // from the path. This lets later steps in the same run build on the combined
                    // record that earlier takeovers have already put there.
                    insulintherapiedaten = veraenderterVerlauf.insulinStandard
                        ?? QuaroVio.Daten.Datenstrukturen.Patientendaten.CT.ladeDatensatz(veraenderterVerlauf, datum, pfad);
                    break;

                case AuflistungenInsulinTherapie.artInsulinTherapie.mischinsulin:
                    insulintherapiedaten = Daten.Datenstrukturen.Patientendaten.Mischinsulin.ladeDatensatz(veraenderterVerlauf, datum, pfad);
                    break;

                case AuflistungenInsulinTherapie.artInsulinTherapie.ict:
                    insulintherapiedaten = Daten.Datenstrukturen.Patientendaten.ICT.ladeDatensatz(veraenderterVerlauf, datum, pfad);
                    break;

                case AuflistungenInsulinTherapie.artInsulinTherapie.pumpe:
                    insulintherapiedaten = Daten.Datenstrukturen.Patientendaten.Pumpe.ladeDatensatz(veraenderterVerlauf, datum, pfad);
                    break;

                case AuflistungenInsulinTherapie.artInsulinTherapie.frei:
                    insulintherapiedaten = Daten.Datenstrukturen.Patientendaten.FreiesSchema.ladeDatensatz(veraenderterVerlauf, datum, pfad);
                    break;

                case AuflistungenInsulinTherapie.artInsulinTherapie.minimal:
                    insulintherapiedaten = Daten.Datenstrukturen.Patientendaten.Minimaldokumentation.ladeDatensatz(veraenderterVerlauf, datum, pfad);
                    break;

                case AuflistungenInsulinTherapie.artInsulinTherapie.keine:
                    // The keine type maps to the nutrition record (Ernaehrung), not to a therapy
                    // schema.
                    insulintherapiedaten = Daten.Datenstrukturen.Patientendaten.Ernaehrung.ladeDatensatz(veraenderterVerlauf, datum, pfad);
                    break;
            }

            return insulintherapiedaten;
        }

        /// <summary>
        /// Compares the detail values of slots that have the same real type on both sides. Step 2
        /// switches on the number of distinct types kept. With 0, the import Verlauf only takes
        /// over the stored CT reference. With 1, the records are loaded and saved once for all kept
        /// slots; for example, both slots ict on both sides means one ICT load per side, one save,
        /// and two CT folds, one for bisher and one for empfohlen. With 2, for example Bisher ict
        /// and Empfohlen pumpe, each slot loads, compares, saves and folds on its own.
        /// </summary>
        private void gleicheInsulintherapieWerteAb(Stamm stamm, KeyValuePair<Verlauf, string> paarDatenbank, KeyValuePair<Verlauf, string> paarImport, List<PropertyInfo> lstAbgleichInsulintherapieWerte)
        {
            Verlauf verlaufDatenbank = paarDatenbank.Key;
            Verlauf verlaufImport = paarImport.Key;

            BasisInsulinTherapie insulintherapieDatenbank = null;
            BasisInsulinTherapie insulintherapieImport = null;

            // Keyed by slot. The list coming from gleicheInsulintherapieArtAb holds each of the
            // two type properties at most once, so Add never sees a duplicate key.
            Dictionary<AuflistungenInsulinTherapie.bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie> dictGeladeneEintraege = new Dictionary<AuflistungenInsulinTherapie.bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie>();

            // 1) gemeinsame Insulintherapiearten ABGLEICH-Werten ermitteln
            foreach (PropertyInfo eigenschaftBisherEmpfohlen in lstAbgleichInsulintherapieWerte)
            {
                AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen = this.ErmittleBisherEmpfohlen(eigenschaftBisherEmpfohlen);
                PropertyInfo eigenschaftKeineInsulintherapie = this.holeEigenschaftKeineInsulintherapie(bisherEmpfohlen);

                AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapieDatenbank = this.ErmittleInsulintherapieArt(verlaufDatenbank, eigenschaftBisherEmpfohlen);
                AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapieImport = this.ErmittleInsulintherapieArt(verlaufImport, eigenschaftBisherEmpfohlen);

                // A slot is kept only if the types match and both sides hold a real therapy. Two
                // leer values, or keine without its flag, that matched on text at the caller are
                // dropped here.
                if ((artInsulintherapieDatenbank == artInsulintherapieImport) && this.SindInsulintherapieArtenVorhanden(verlaufDatenbank, verlaufImport, eigenschaftBisherEmpfohlen, eigenschaftKeineInsulintherapie))
                {
                    dictGeladeneEintraege.Add(bisherEmpfohlen, artInsulintherapieImport);
                }
            }

            // 2) Insulintherapiearten + Abgleich durchführen
            switch (dictGeladeneEintraege.Select(x => x.Value).Distinct().Count())
            {
                case 0:
                    // No shared real therapy exists, so no values are compared; the import side
                    // just points to the stored CT record.
                    verlaufImport.insulinStandard = verlaufDatenbank.insulinStandard;
                    break;

                case 1:
                    // nur einmal kommt die gleiche Art vor => nur hier einmal Daten laden
                    var artInsulintherapie = dictGeladeneEintraege.ElementAt(0).Value;
                    insulintherapieDatenbank = this.ladeInsulintherapieDatensatz(paarDatenbank, artInsulintherapie);
                    insulintherapieImport = this.ladeInsulintherapieDatensatz(paarImport, artInsulintherapie);

                    // The compared import record is saved under the stored side's path
                    // (paarDatenbank.Value).
                    insulinAbgleichBerechnungSpeicherung(stamm, insulintherapieDatenbank, insulintherapieImport, verlaufImport, paarDatenbank.Value, artInsulintherapie);

                    foreach (KeyValuePair<AuflistungenInsulinTherapie.bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie> paarEintrag in dictGeladeneEintraege)
                    {
                        // Both kept slots fold the same loaded import record into the CT, each for
                        // its own slot.
                        this.uebertrageInsulinNachVerlauf(stamm, insulintherapieImport, verlaufImport, verlaufDatenbank, paarEintrag.Key);
                    }

                    break;

                default:
                    // mehrere Male kommt eine gleiche Art vor => mehrfach Daten laden
                    foreach (KeyValuePair<AuflistungenInsulinTherapie.bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie> paarEintrag in dictGeladeneEintraege)
                    {
                        AuflistungenInsulinTherapie.artInsulinTherapie artInsulin = paarEintrag.Value;

                        insulintherapieDatenbank = this.ladeInsulintherapieDatensatz(paarDatenbank, artInsulin);
                        insulintherapieImport = this.ladeInsulintherapieDatensatz(paarImport, artInsulin);

                        insulinAbgleichBerechnungSpeicherung(stamm, insulintherapieDatenbank, insulintherapieImport, verlaufImport, paarDatenbank.Value, artInsulin);
                        this.uebertrageInsulinNachVerlauf(stamm, insulintherapieImport, verlaufImport, verlaufDatenbank, paarEintrag.Key);
                    }

                    break;
            }
        }

        /// <summary>
        /// Sets the nutrition unit of the import Verlauf on both records, so both are compared in
        /// the same unit. Free schemas are compared row by row by time; every other type goes
        /// through the base list comparison. The calculations run after the comparison so they use
        /// the values that were taken over, and only then is the import record saved to pfad.
        /// </summary>
        private void insulinAbgleichBerechnungSpeicherung(Stamm stamm, BasisInsulinTherapie therapieDatenbank, BasisInsulinTherapie therapieImport,
            Verlauf verlauf, string pfad, AuflistungenInsulinTherapie.artInsulinTherapie art)
        {
            therapieDatenbank.ernaehrungseinheit = verlauf.einheitErnaehrung;
            therapieImport.ernaehrungseinheit = verlauf.einheitErnaehrung;

            if (art == AuflistungenInsulinTherapie.artInsulinTherapie.frei)
            {
                // The casts hold because records loaded for frei come from
                // FreiesSchema.ladeDatensatz.
                this.abgleichFreiesSchema(stamm, (FreiesSchema)therapieImport, (FreiesSchema)therapieDatenbank);
            }
            else
            {
                this.listenAbgleich(stamm, therapieImport, therapieDatenbank);
            }

            therapieImport.FuehreBerechnungenDurch(verlauf.einheitErnaehrung);
            this.speichereInsulintherapieDatensatz(therapieImport, stamm, pfad);
        }

        /// <summary>
        /// Folds the kept record into the CT for one slot. The starting CT is the import's
        /// insulinStandard or, if that is null, the CT loaded by patient number and visit date. The
        /// result is assigned to both Verlauf objects, so later folds in the same run build on it.
        /// </summary>
        private void uebertrageInsulinNachVerlauf(Stamm stamm, BasisInsulinTherapie therapieBehalten, Verlauf verlaufImport, Verlauf verlaufDatenbank,
            AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            CT insulintherapieNeu = therapieBehalten.uebertrageNachCT(verlaufImport.insulinStandard ??
                QuaroVio.Daten.Datenstrukturen.Patientendaten.CT.ladeDatensatz(stamm.patnummer, verlaufImport.untersuchungsdatum), bisherEmpfohlen);

            verlaufImport.insulinStandard = insulintherapieNeu;
            verlaufDatenbank.insulinStandard = insulintherapieNeu;
        }

        /// <summary>
        /// Takes the type of one slot from the kept side over onto the other side. The kept record
        /// is folded into the shared CT. If AngleichInsulintherapie is set, the kept record is
        /// saved under the other side's path, and the other side's own record, unless that slot is
        /// leer, has its values for this slot cleared and is saved again. The other side's type
        /// property is copied last. The clearing step reads the old type through that same
        /// property, so copying earlier would load the wrong record.
        /// </summary>
        private void GleicheArtAnUndSpeichereInsulintherapie(Stamm stamm, KeyValuePair<Verlauf, string> paarBehalten, KeyValuePair<Verlauf, string> paarWeg,
                                                                   PropertyInfo eigenschaftArtInsulintherapie)
        {
            Verlauf verlaufBehalten = paarBehalten.Key;
            Verlauf verlaufWeg = paarWeg.Key;
            // Every save in this method goes to the path of the side being overwritten, not the
            // kept side's path.
            string pfad = paarWeg.Value;

            BasisInsulinTherapie datenInsulintherapie = this.ladeInsulintherapieDatensatz(paarBehalten, eigenschaftArtInsulintherapie);

            AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen = this.ErmittleBisherEmpfohlen(eigenschaftArtInsulintherapie);

            // Same CT fold as in uebertrageInsulinNachVerlauf, but the fallback CT is loaded for
            // the kept Verlauf's patient and date.
            CT insulintherapieNeu = datenInsulintherapie.uebertrageNachCT(verlaufBehalten.insulinStandard
                ?? QuaroVio.Daten.Datenstrukturen.Patientendaten.CT.ladeDatensatz(verlaufBehalten.patnummer, verlaufBehalten.untersuchungsdatum),
                bisherEmpfohlen);

            verlaufBehalten.insulinStandard = insulintherapieNeu;
            verlaufWeg.insulinStandard = insulintherapieNeu;

            if (this.AngleichInsulintherapie)
            {
                // WICHTIG: hier Verlauf + Pfad gemeinsam mitgeben, da über Mediator eventuell noch nicht alle Werte in Datenbank (das wird erst über Abgleich gemacht)!!
                speichereInsulintherapieDatensatz(datenInsulintherapie, stamm, pfad);

                // wenn es eine gültige Therapieart war.................
                if ((AuflistungenInsulinTherapie.artInsulinTherapie)(eigenschaftArtInsulintherapie.GetValue(verlaufWeg)) != AuflistungenInsulinTherapie.artInsulinTherapie.leer)
                {
                    BasisInsulinTherapie datenInsulintherapieDatenbank = this.ladeInsulintherapieDatensatz(paarWeg, eigenschaftArtInsulintherapie);
                    // Only the values of this slot (bisher or empfohlen) are cleared on the
                    // overwritten side's record; the other slot's values in the same record stay
                    // as they are.
                    datenInsulintherapieDatenbank.loescheWerte(bisherEmpfohlen, datenInsulintherapieDatenbank.GetType());
                    speichereInsulintherapieDatensatz(datenInsulintherapieDatenbank, stamm, pfad);
                }
            }

            // Makes both sides' slot type equal. LoescheInsulintherapien relies on this later when
            // it checks only verlaufImport.
            eigenschaftArtInsulintherapie.SetValue(verlaufWeg, eigenschaftArtInsulintherapie.GetValue(verlaufBehalten));
        }

        /// <summary>
        /// Builds the comparison entry for one slot from the two property names. The display texts
        /// become the compared values used by gleicheInsulintherapieArtAb. Examples: stored ict and
        /// import leer gives automatisch with datenbank; stored ict and import pumpe gives
        /// manuellEinzelwert, with nichtGesetzt left in place for the user's choice.
        /// </summary>
        private Datenabgleich ErstelleDatenabgleichInsulintherapieArt(Verlauf verlaufDatenbank, Verlauf verlaufImport, string wbTherapie,
            string bezEigenschaftArt, string bezEigenschaftKeine)
        {
            PropertyInfo eigenschaftArt = typeof(Verlauf).GetProperty(bezEigenschaftArt);
            PropertyInfo eigenschaftKeine = typeof(Verlauf).GetProperty(bezEigenschaftKeine);

            AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapieDatenbank = this.ErmittleInsulintherapieArt(verlaufDatenbank, eigenschaftArt);
            AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapieImport = this.ErmittleInsulintherapieArt(verlaufImport, eigenschaftArt);

            string bezeichnungWertDatenbank = this.LadeBezeichnungInsulintherapieArt(verlaufDatenbank, eigenschaftArt, eigenschaftKeine);
            string bezeichnungWertImport = this.LadeBezeichnungInsulintherapieArt(verlaufImport, eigenschaftArt, eigenschaftKeine);

            bool insulintherapieArtDatenbankVorhanden = this.IstInsulintherapieArtVorhanden(verlaufDatenbank, eigenschaftArt, eigenschaftKeine);
            bool insulintherapieArtImportVorhanden = this.IstInsulintherapieArtVorhanden(verlaufImport, eigenschaftArt, eigenschaftKeine);

            AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer artAbgleichNachfrageBenutzer = AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer.automatisch;
            AuflistungenPatiententransfer.artAbgleichWert artAbgleichWert = AuflistungenPatiententransfer.artAbgleichWert.nichtGesetzt;

            // Both sides have a real but different therapy: the user must decide. Otherwise the
            // side that really has a therapy wins; with none on either side nichtGesetzt stays set.
            if ((artInsulintherapieDatenbank != artInsulintherapieImport) && insulintherapieArtDatenbankVorhanden && insulintherapieArtImportVorhanden)
            {
                artAbgleichNachfrageBenutzer = AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer.manuellEinzelwert;
            }
            else if (insulintherapieArtDatenbankVorhanden)
            {
                artAbgleichWert = AuflistungenPatiententransfer.artAbgleichWert.datenbank;
            }
            else if (insulintherapieArtImportVorhanden)
            {
                artAbgleichWert = AuflistungenPatiententransfer.artAbgleichWert.import;
            }

            // The entry's caption is the slot caption from the language files, inserted into the
            // wbMeldungInsulin message.
            return new Datenabgleich(eigenschaftArt, ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungInsulin", SprachDateien.ladeZeichenKetten(wbTherapie)),
                bezeichnungWertDatenbank, bezeichnungWertImport, artAbgleichNachfrageBenutzer, artAbgleichWert);
        }

        /// <summary>
        /// The patient number is taken from the Stamm before saving. The static speichereDatensatz
        /// of the record's runtime type is then invoked with the record and the target path.
        /// </summary>
        private void speichereInsulintherapieDatensatz(BasisInsulinTherapie therapie, Stamm stamm, string pfad)
        {
            therapie.patnummer = stamm.patnummer;
            therapie.GetType().GetMethod("speichereDatensatz").Invoke(null, new object[] { therapie, pfad });
        }

        /// <summary>
        /// True only when both sides hold a real therapy in this slot, in the sense of
        /// IstInsulintherapieArtVorhanden.
        /// </summary>
        private Boolean SindInsulintherapieArtenVorhanden(Verlauf verlaufDatenbank, Verlauf verlaufImport, PropertyInfo eigenschaftArt, PropertyInfo eigenschaftKeine)
        {
            return this.IstInsulintherapieArtVorhanden(verlaufDatenbank, eigenschaftArt, eigenschaftKeine) &&
                   this.IstInsulintherapieArtVorhanden(verlaufImport, eigenschaftArt, eigenschaftKeine);
        }

        /// <summary>
        /// True only if the stored side and the import side both hold exactly the given type in
        /// this slot.
        /// </summary>
        protected Boolean PruefeInsulintherapieArtGleichUebergebener(Verlauf verlaufDatenbank, Verlauf verlaufImport,
            PropertyInfo eigenschaftArt, AuflistungenInsulinTherapie.artInsulinTherapie artInsulinTherapie)
        {
            AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapieDatenbank = this.ErmittleInsulintherapieArt(verlaufDatenbank, eigenschaftArt);
            AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapieImport = this.ErmittleInsulintherapieArt(verlaufImport, eigenschaftArt);

            return (artInsulintherapieDatenbank == artInsulinTherapie) && (artInsulintherapieImport == artInsulinTherapie);
        }

        /// <summary>
        /// Returns the localized name of the slot's therapy type; these texts are what
        /// gleicheInsulintherapieArtAb compares.
        /// </summary>
        private string LadeBezeichnungInsulintherapieArt(Verlauf verlauf, PropertyInfo eigenschaftArt, PropertyInfo eigenschaftKeine)
        {
            AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapie = this.ErmittleInsulintherapieArt(verlauf, eigenschaftArt);

            string bezeichnungWertGesucht = SprachDateien.ladeWoerterbuchEintragAusEnum(artInsulintherapie);

            // The enum text lookup can be empty; for keine (nutrition) with the "keine" flag set, a nutrition
            // label is used instead.
            if (string.IsNullOrEmpty(bezeichnungWertGesucht))
            {
                bool keineInsulintherapieVorhanden = (Boolean)eigenschaftKeine.GetValue(verlauf, null);
                // The non-short-circuit & evaluates both operands, but here both are plain bool
                // values, so the result matches &&.
                if ((artInsulintherapie == AuflistungenInsulinTherapie.artInsulinTherapie.keine) & keineInsulintherapieVorhanden)
                {
                    // Ausnahme: Bezeicnungen als "Ernaehrung" kommt erst in Datenbank auf allen Ebenen auf
                    bezeichnungWertGesucht = SprachDateien.ladeZeichenKetten("wbErnaehrung");
                }
            }

            return bezeichnungWertGesucht;
        }

        /// <summary>
        /// Unboxes the property value, so eigenschaftArt has to be a Verlauf property of the
        /// therapy enum type.
        /// </summary>
        protected AuflistungenInsulinTherapie.artInsulinTherapie ErmittleInsulintherapieArt(Verlauf verlauf, PropertyInfo eigenschaftArt)
        {
            return (AuflistungenInsulinTherapie.artInsulinTherapie)eigenschaftArt.GetValue(verlauf, null);
        }

        protected AuflistungenInsulinTherapie.bisherEmpfohlen ErmittleBisherEmpfohlen(PropertyInfo eigenschaft)
        {
            // Any property other than the two therapy type properties gives keine.
            AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen = AuflistungenInsulinTherapie.bisherEmpfohlen.keine;

            switch (eigenschaft.Name)
            {
                case "artInsulintherapieBisher":
                    bisherEmpfohlen = AuflistungenInsulinTherapie.bisherEmpfohlen.bisher;
                    break;

                case "artInsulintherapieEmpfohlen":
                    bisherEmpfohlen = AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen;
                    break;
            }

            return bisherEmpfohlen;
        }

        private PropertyInfo holeEigenschaftKeineInsulintherapie(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            // For keine the name stays empty and GetProperty finds no property, so null is
            // returned.
            string nameEigenschaft = string.Empty;

            switch (bisherEmpfohlen)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    nameEigenschaft = "keineInsulintherapieBisher";
                    break;

                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    nameEigenschaft = "keineInsulintherapieEmpfohlen";
                    break;
            }

            return typeof(Verlauf).GetProperty(nameEigenschaft);
        }

        /// <summary>
        /// Copies the import record's nutrition unit onto every row of both import schema lists.
        /// The Bisher and Empfohlen lists are then compared separately, each with its own label.
        /// </summary>
        private void abgleichFreiesSchema(Stamm stamm, FreiesSchema therapieImport, FreiesSchema therapieDatenbank)
        {
            foreach (FreiesSchema item in therapieImport.lstFreiesSchemaBisher)
            {
                item.ernaehrungseinheit = therapieImport.ernaehrungseinheit;
            }

            foreach (FreiesSchema item in therapieImport.lstFreiesSchemaEmpfohlen)
            {
                item.ernaehrungseinheit = therapieImport.ernaehrungseinheit;
            }

            this.abgleichFreiesSchema(stamm, therapieImport.lstFreiesSchemaBisher, therapieDatenbank.lstFreiesSchemaBisher, "wbBisher");
            this.abgleichFreiesSchema(stamm, therapieImport.lstFreiesSchemaEmpfohlen, therapieDatenbank.lstFreiesSchemaEmpfohlen, "wbEmpfohlen");
        }

        /// <summary>
        /// Rows are matched by uhrzeit. An import row with no stored row at that time is skipped,
        /// and stored rows with no import counterpart are left alone. Each matched pair is compared
        /// under a label made of the time text, " - " and the slot name.
        /// </summary>
        private void abgleichFreiesSchema(Stamm stamm, FreiesSchemaListe lstImport, FreiesSchemaListe lstDatenbank, string wbBisherEmpfohlen)
        {
            string bezeichnung = SprachDateien.ladeZeichenKetten(wbBisherEmpfohlen);

            foreach (FreiesSchema item in lstImport)
            {
                FreiesSchema eintragDatenbank = lstDatenbank.HoleEintrag(item.uhrzeit);

                if (eintragDatenbank != null)
                {
                    string datumText = this.ErstelleDatenabgleichDatumZusatz("wbUhrzeit", item.uhrzeit);
                    this.listenAbgleich(stamm, item, eintragDatenbank, datumText + " - " + bezeichnung);
                }
            }
        }

        /// <summary>
        /// Returns typKlassenListe from the KlassenListeAttribute that the base finds for typ.
        /// </summary>
        protected Type ErmittleTypKlassenliste(Type typ)
        {
            KlassenListeAttribute attribut = base.HoleKlassenListeAttribut(typ);
            
            return attribut.typKlassenListe;
        }

        #endregion Patientendaten

        #endregion protected/private Methoden
    }
}
