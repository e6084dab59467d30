/*
 * Decides whether pump data of one kind may be taken over and runs the user prompts about the "no
 * insulin therapy" setting. AufrufBeimImport first resets ArtVerarbeitung and picks a result
 * object based on the current no-therapy state. IstDatenuebernahmeMoeglich then combines the
 * subclass data check with that object's IstDatenimport. Later, AufrufSetzenKeineInsulintherapie
 * and AufrufRuecknahmeKeineInsulintherapie react when the user switches the setting on or off, and
 * they may move ArtVerarbeitung between the "import previous therapy" and "no import" objects.
 * Subclasses supply the data-kind dictionary key, both result objects and the kind-specific hooks.
 */
using System.Collections.Generic;
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenNachrfageRadioGroup;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.Interfaces;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.UebernahmeBasalrate;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten.ArtRueckmeldungUebernahme.UebernahmeInsulindaten;
using QuaroVio.Client.Patient.ViewModels;

using QuaroVio.Mediator.Kommandos;

namespace QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten
{
    /// <summary>
    /// Both result types must derive from TArtRueckgabe so that either one can be stored in
    /// ArtVerarbeitung and later told apart with an is type test.
    /// </summary>
    public abstract class UebernahmeDatenBasis<TArtRueckgabe, TArtKeinImport, TArtImportBisher> : IUebernahmeDaten
        where TArtRueckgabe : IArtRueckgabeBasis
        where TArtKeinImport : TArtRueckgabe
        where TArtImportBisher : TArtRueckgabe
    {
        /// <summary>
        /// Callers read these only for their type, so a subclass may return a new instance on every
        /// access.
        /// </summary>
        protected abstract TArtImportBisher ArtImportBisherigeTherapie { get; }
        protected abstract TArtKeinImport ArtKeinImport { get; }
        private TArtRueckgabe _artVerarbeitung;
        /// <summary>
        /// Holds the current result object. AufrufBeimImport sets it to default (null for the
        /// interface types used here) and then reassigns it, and it stays null if no case there
        /// matches.
        /// </summary>
        public TArtRueckgabe ArtVerarbeitung { get => _artVerarbeitung; protected set => _artVerarbeitung = value; }

        /// <summary>
        /// Dictionary key for the name of the data kind. It is loaded through SprachDateien and
        /// inserted into every message this class builds.
        /// </summary>
        protected abstract string WoerterbuchArtDaten { get; }

        protected abstract void ImportKeineInsulintherapieBisher();
        protected abstract bool SindDatenFuerUebernahmeVorhanden(VmDatenblatt vmDatenblatt);

        protected abstract void RuecknahmeKeineInsulintherapieEmpfohlen(artKeineInsulintherapie keineInsulintherpieArt);

        /// <summary>
        /// With no data it returns false without touching ArtVerarbeitung. Otherwise it
        /// dereferences ArtVerarbeitung, so AufrufBeimImport must have assigned a result object
        /// first.
        /// </summary>
        public bool IstDatenuebernahmeMoeglich(VmDatenblatt vmDatenblatt)
        {
            if (!SindDatenFuerUebernahmeVorhanden(vmDatenblatt))
            {
                return false;
            }
            return ArtVerarbeitung.IstDatenimport();
        }

        protected MessageBoxResult RadioGroupAufruf(string meldung, artNachfrageRadioGroup ArtNachfrageRadioGroup)
        {
            // Passes an empty replacement list so the radio-group texts are shown without
            // substitutions.
            return RadioGroupAufruf(meldung, ArtNachfrageRadioGroup, new List<string>());
        }

        protected MessageBoxResult RadioGroupAufruf(string meldung, artNachfrageRadioGroup ArtNachfrageRadioGroup, List<string> ersetzungenAuswahlOption)
        {
            return AufrufRadioGroup.RufeRadioGroupAuf(meldung, ArtNachfrageRadioGroup, ersetzungenAuswahlOption);
        }

        protected void ErstelleMeldungUebernahmeDaten(string textWoerterbuchverarbeitung)
        {
            // The outer template "wbImportPumpendatenAufbereitet" receives the localized data-kind
            // name and the given text, and the result is shown as an information message.
            ErstelleMeldung(
                ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbImportPumpendatenAufbereitet",
                    SprachDateien.ladeZeichenKetten(WoerterbuchArtDaten),
                    textWoerterbuchverarbeitung)
                );
        }

        protected void ErstelleMeldung(string meldung)
        {
            MeldungInformation.meldung(meldung);
        }

        /// <summary>
        /// Reached for the states "not set" and "only recommended". The information message appears
        /// only for a basal-rate call, but the previous-therapy import is chosen in either case.
        /// </summary>
        private void ImportKeineInsulintherapieNichtGesetzt(ArtAufrufSensordatenImport artAufrufImport)
        {
            if (artAufrufImport == ArtAufrufSensordatenImport.basalrate)
            {
                ErstelleMeldungUebernahmeDaten(SprachDateien.ladeZeichenKetten("wbImportPumpendatenAufbereitetImportPumpenmaske"));
            }

            ArtVerarbeitung = (TArtRueckgabe)ArtImportBisherigeTherapie;
        }

        private void ImportKeineInsulintherapieBisherEmpfohlen()
        {
            // The inner template is filled with the localized "no therapy previously recommended"
            // text before being passed into the outer message.
            string wbMeldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbImportPumpendatenAufbereitetMeldungInsulindatenKeinImport",
                    SprachDateien.ladeZeichenKetten("wbInsulintherapieBisherEmpfohlenKeineGesetzt"));
            ErstelleMeldungUebernahmeDaten(wbMeldung);
            // With no insulin therapy both previously and recommended, nothing is imported.
            ArtVerarbeitung = (TArtRueckgabe)ArtKeinImport;
        }

        /// <summary>
        /// The user is prompted only while ArtVerarbeitung is the previous-therapy import. If it is
        /// the no-import object or still null, the is tests fail and nichtGesetzt is returned. The
        /// tests check the type only, so freshly created instances from the subclass getters still
        /// match. Example: if ArtVerarbeitung is the previous-therapy import and the value is
        /// bisher, the call goes to SetzeKeineInsulintheapieBisher.
        /// </summary>
        protected virtual artVerarbeitungKeineInsulintherapieSetzen VerarbeitungKeineInsulintherapie(bisherEmpfohlen bisherEmpfohlen, artInsulinTherapie artTherapie, VmVerlauf vmVerlauf)
        {
            switch (ArtVerarbeitung)
            {
                case var _ when ArtVerarbeitung is TArtImportBisher:
                    switch (bisherEmpfohlen)
                    {
                        case var _ when bisherEmpfohlen == bisherEmpfohlen.bisher:
                            return SetzeKeineInsulintheapieBisher(artTherapie, vmVerlauf);
                        case var _ when bisherEmpfohlen == bisherEmpfohlen.empfohlen:
                            return SetzeKeineInsulintherapieEmpfohlen(artTherapie, vmVerlauf);
                        default:
                            return artVerarbeitungKeineInsulintherapieSetzen.nichtGesetzt;
                    }
                case var _ when ArtVerarbeitung is TArtKeinImport:
                    return artVerarbeitungKeineInsulintherapieSetzen.nichtGesetzt;
                default:
                    return artVerarbeitungKeineInsulintherapieSetzen.nichtGesetzt;
            }
        }

        /// <summary>
        /// Virtual so a subclass can replace the prompt for one side. UebernahmeInsulindaten does
        /// this for the recommended side only.
        /// </summary>
        protected virtual artVerarbeitungKeineInsulintherapieSetzen SetzeKeineInsulintheapieBisher(artInsulinTherapie artTherapie, VmVerlauf vmVerlauf)
        {
            return SetzeKeineInsulintherapieMitLoeschen(bisherEmpfohlen.bisher, artTherapie, vmVerlauf);
        }

        protected virtual artVerarbeitungKeineInsulintherapieSetzen SetzeKeineInsulintherapieEmpfohlen(artInsulinTherapie artTherapie, VmVerlauf vmVerlauf)
        {
            return SetzeKeineInsulintherapieMitLoeschen(bisherEmpfohlen.empfohlen, artTherapie, vmVerlauf);
        }

        /// <summary>
        /// Bundles the message and prompt dictionary keys, the radio-group kind and
        /// SetzeArtImportKeinImport as a delegate into one parameter object for the overload below.
        /// </summary>
        protected artVerarbeitungKeineInsulintherapieSetzen SetzeKeineInsulintherapieMitLoeschen(bisherEmpfohlen bisherEmpfohlen, artInsulinTherapie artTherapie, VmVerlauf vmVerlauf)
        {
            var uebergabeParameter = new AufbereitungBasalrateInsulindatenUebergabeparameterMeldung(
                "wbImportPumpendatenAufbereitetMeldungImportPumpenmaskeNichtMoeglich",
                "wbImportPumpendatenAufbereitetNachfrageKeineInsulintherapieAktivieren",
                bisherEmpfohlen,
                artTherapie,
                vmVerlauf,
                artNachfrageRadioGroup.NachfrageUebernahmeInsulinInsulindosenKeineTherapie,
                SetzeArtImportKeinImport);

            return SetzeKeineInsulintherapieMitLoeschen(uebergabeParameter);
        }

        /// <summary>
        /// Builds the prompt text and its option replacements from the current therapy. For
        /// keine and leer no therapy name is added; for the listed active
        /// therapies the name is added and a third replacement offers deleting the existing
        /// therapy. Any other therapy leaves the supplement empty.
        /// </summary>
        protected artVerarbeitungKeineInsulintherapieSetzen SetzeKeineInsulintherapieMitLoeschen(AufbereitungBasalrateInsulindatenUebergabeparameterMeldung uebergabeParameter)
        {
            string meldungErgaenzung = string.Empty;
            // The first two replacements are the bisher/empfohlen label and the data-kind name. A
            // third is added only for an existing active therapy.
            var listeErsetzungen = new List<string> {
                        SprachDateien.ladeZeichenketteAlternativAttribut(uebergabeParameter.BisherEmpfohlen),
                        SprachDateien.ladeZeichenKetten(WoerterbuchArtDaten)
                    };

            switch (uebergabeParameter.ArtTherapie)
            {
                case artInsulinTherapie.keine:
                case artInsulinTherapie.leer:
                    // Passing an empty therapy supplement keeps the message free of a therapy
                    // name.
                    meldungErgaenzung = ErstelleMeldungNachfrageKeineInsulintherapieBisher(uebergabeParameter.WoerterbuchMeldung, string.Empty, uebergabeParameter.BisherEmpfohlen);
                    break;
                case artInsulinTherapie.ct:
                case artInsulinTherapie.mischinsulin:
                case artInsulinTherapie.ict:
                case artInsulinTherapie.pumpe:
                case artInsulinTherapie.frei:
                case artInsulinTherapie.minimal:
                    meldungErgaenzung = ErstelleMeldungNachfrageKeineInsulintherapieBisher(
                        uebergabeParameter.WoerterbuchMeldung,
                        ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                                "wbImportPumpendatenAufbereitetZusatzInsulintherapie",
                                SprachDateien.ladeWoerterbuchEintragAusEnum(uebergabeParameter.BisherEmpfohlen),
                                SprachDateien.ladeZeichenketteAlternativAttribut(uebergabeParameter.ArtTherapie)),
                        uebergabeParameter.BisherEmpfohlen);
                    // Only in this branch does the replacement list grow to three entries, adding
                    // the option text for deleting the existing therapy.
                    listeErsetzungen.Add(SprachDateien.ladeZeichenKetten("wbImportPumpendatenAufbereitetZusatzInsulinhterapieBestehendLoeschen"));
                    break;
            }

            // The prepared message and replacements go together to the prompt, and its answer
            // decides the result.
            return VerarbeiteKeineInsulintherapieMitLoeschenTherapie(new AufbereitungBasalrateInsulindatenUebergabeParameterLoeschenInsulintherapie(uebergabeParameter, meldungErgaenzung, listeErsetzungen));
        }

        private artVerarbeitungKeineInsulintherapieSetzen VerarbeiteKeineInsulintherapieMitLoeschenTherapie(AufbereitungBasalrateInsulindatenUebergabeParameterLoeschenInsulintherapie uebergabeparameter)
        {
            // The shown text is the message prepared by the caller, and the radio-group kind comes
            // from the original parameter object.
            MessageBoxResult ergebnisAufruf = RadioGroupAufruf(uebergabeparameter.MeldungAnzeige, uebergabeparameter.UebergabeParameter.ArtNachfrage, uebergabeparameter.ListeErsetzungen);
            // Yes and Cancel both count as agreeing to set "no insulin therapy"; they differ only
            // in how ArtVerarbeitung changes. Any other result returns
            // keineInsulintherapieNichtSetzen and leaves ArtVerarbeitung and the course view
            // unchanged.
            if (ergebnisAufruf == MessageBoxResult.Cancel || ergebnisAufruf == MessageBoxResult.Yes)
            {
                if (ergebnisAufruf == MessageBoxResult.Yes)
                {
                    // Vorhandene Insulintherapie löschen
                    uebergabeparameter.UebergabeParameter.SetzeArtImport();
                }
                else
                {
                    // Vorhandene Insulintherapie nicht ändern
                    SetzeArtImportKeinImport();
                }

                // When the therapy is already keine there is nothing to set in the
                // course view.
                if (uebergabeparameter.UebergabeParameter.ArtTherapie != artInsulinTherapie.keine)
                {
                    // keine Inulintherapie muss gesetzt werden
                    uebergabeparameter.UebergabeParameter.Vmverlauf.setzeKeineInsulintherapie(uebergabeparameter.UebergabeParameter.BisherEmpfohlen, uebergabeparameter.UebergabeParameter.ArtTherapie);
                }

                // Returned for both Yes and Cancel, including when the therapy was already keine
                // and the course view was not touched.
                return artVerarbeitungKeineInsulintherapieSetzen.keineInsulintherapieSetzen;
            }

            return artVerarbeitungKeineInsulintherapieSetzen.keineInsulintherapieNichtSetzen;
        }

        /// <summary>
        /// Fills the inner template with the bisher/empfohlen label, the data-kind name,
        /// ArtVerarbeitung.ZielUebernahmeDaten() and the therapy supplement, then wraps the result
        /// in the outer "wbImportPumpendatenAufbereitet" template. Because ArtVerarbeitung is
        /// dereferenced, callers must have set it. Through VerarbeitungKeineInsulintherapie it is
        /// always the previous-therapy import at that point.
        /// </summary>
        protected string ErstelleMeldungNachfrageKeineInsulintherapieBisher(string ersetzungBeschreibung, string ErsetzungArtInsulintherapie, bisherEmpfohlen bisherEmpfohlen)
        {
            return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                  "wbImportPumpendatenAufbereitet",
                  SprachDateien.ladeZeichenKetten(WoerterbuchArtDaten),
                  ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(ersetzungBeschreibung,
                        SprachDateien.ladeZeichenketteAlternativAttribut(bisherEmpfohlen),
                        SprachDateien.ladeZeichenKetten(WoerterbuchArtDaten),
                        ArtVerarbeitung.ZielUebernahmeDaten(),
                        ErsetzungArtInsulintherapie));
        }

        private void SetzeArtImportKeinImport()
        {
            // Used by Cancel in the prompt and handed over as a delegate in
            // SetzeKeineInsulintherapieMitLoeschen.
            ArtVerarbeitung = (TArtRueckgabe)ArtKeinImport;
        }

        /// <summary>
        /// Only the two states that include "previously no therapy" restore the previous-therapy
        /// import and show a message. For any other state ArtVerarbeitung is left as it was.
        /// </summary>
        private void RuecknahmeKeineInsulintherapieBisher(artKeineInsulintherapie keineInsulintherpieArt)
        {
            if (keineInsulintherpieArt == artKeineInsulintherapie.keineInsulintherapieBisher
            || keineInsulintherpieArt == artKeineInsulintherapie.keineInsulintherapieBisherEmpfohlen)
            {
                ArtVerarbeitung = (TArtRueckgabe)ArtImportBisherigeTherapie;
                string wbMeldung = ZeichenkettenErsetzung.ersetzeZeichenkette(
                    SprachDateien.ladeZeichenKetten("wbImportPumpendatenAufbereitetMeldungKeineInsulintherapieDeaktiviert"),
                    SprachDateien.ladeZeichenKetten(WoerterbuchArtDaten));
                ErstelleMeldung(wbMeldung);
            }
        }

        /// <summary>
        /// Public entry point that keeps the dispatch overridable through the virtual
        /// VerarbeitungKeineInsulintherapie.
        /// </summary>
        public artVerarbeitungKeineInsulintherapieSetzen AufrufSetzenKeineInsulintherapie(bisherEmpfohlen bisherEmpfohlen, artInsulinTherapie artTherapie, VmVerlauf vmVerlauf)
        {
            return VerarbeitungKeineInsulintherapie(bisherEmpfohlen, artTherapie, vmVerlauf);
        }

        public void AufrufBeimImport(artKeineInsulintherapie keineInsulintherapieArt, ArtAufrufSensordatenImport artAufrufImport)
        {
            // The reset stops a result object from an earlier import carrying over. Any state not
            // matched below leaves ArtVerarbeitung at default.
            ArtVerarbeitung = default(TArtRueckgabe);
            switch (keineInsulintherapieArt)
            {
                case var _ when keineInsulintherapieArt == artKeineInsulintherapie.keineInsulintherapieNichtGesetzt
                    || keineInsulintherapieArt == artKeineInsulintherapie.keineInsulintherapieEmpfohlen:
                    ImportKeineInsulintherapieNichtGesetzt(artAufrufImport);
                    break;
                case var _ when keineInsulintherapieArt == artKeineInsulintherapie.keineInsulintherapieBisher:
                    // The subclass decides how "previously no therapy" is handled.
                    ImportKeineInsulintherapieBisher();
                    break;
                case var _ when keineInsulintherapieArt == artKeineInsulintherapie.keineInsulintherapieBisherEmpfohlen:
                    ImportKeineInsulintherapieBisherEmpfohlen();
                    break;
            }
        }

        public void AufrufRuecknahmeKeineInsulintherapie(VmDatenblatt vmDatenblatt, bisherEmpfohlen bisherEmpfohlen, artKeineInsulintherapie keineInsulintherpieArt)
        {
            // Without data for this kind, nothing is changed or shown.
            if (!SindDatenFuerUebernahmeVorhanden(vmDatenblatt))
            {
                return;
            }
            // Only bisher and empfohlen are handled, and any other value does nothing. The
            // empfohlen side is left to the subclass hook.
            switch (bisherEmpfohlen)
            {
                case var _ when bisherEmpfohlen == bisherEmpfohlen.bisher:
                    RuecknahmeKeineInsulintherapieBisher(keineInsulintherpieArt);
                    break;
                case var _ when bisherEmpfohlen == bisherEmpfohlen.empfohlen:
                    RuecknahmeKeineInsulintherapieEmpfohlen(keineInsulintherpieArt);
                    break;
            }
        }
    }
}
