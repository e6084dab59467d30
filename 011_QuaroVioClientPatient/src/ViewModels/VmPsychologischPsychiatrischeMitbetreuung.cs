/*
 * Serves the sub-mask for psychological and psychiatric co-care and offers one command that copies
 * a previous entry for a chosen kind of therapy. The kind arrives as the command parameter. The
 * command first loads the patient's appointments through a static loader handler and keeps those
 * returned for earlier dates. It then keeps only entries whose start field for that kind is set.
 * The newest remaining entry is passed to uebernehmeDatum on the current data object; with none
 * left, an information message is shown instead.
 */
using System.Collections.Generic;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;

using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;

using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmPsychologischPsychiatrischeMitbetreuung : VmEingabeUntermaskenBasis
    {
        private PsychologischPsychiatrischeMitbetreuung _psychologischPsychiatrischeMitbetreuung;

        private RelayCommand _kommandoUebernehmeLetztenEintrag;

        public PsychologischPsychiatrischeMitbetreuung psychologischPsychiatrischeMitbetreuung
            {
            get => _psychologischPsychiatrischeMitbetreuung;
            set => _psychologischPsychiatrischeMitbetreuung = value;
            }

        /// <summary>
        /// Lazily created and cached; its uebergabeParameter is read when the command runs.
        /// </summary>
        public RelayCommand kommandoUebernehmeLetztenEintrag
            {
            get
                {
                if (_kommandoUebernehmeLetztenEintrag == null)
                    {
                    _kommandoUebernehmeLetztenEintrag = new RelayCommand(uebernehmeLetztenEintrag);
                    }

                return _kommandoUebernehmeLetztenEintrag;
                }
            }

        public VmPsychologischPsychiatrischeMitbetreuung(VmDatenblatt vmDatenblattUebergeordnet)
            {
            _vmUebergeordnet = vmDatenblattUebergeordnet;

            this._vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;

            // The cast throws InvalidCastException if datenUntermaske is of another type.
            psychologischPsychiatrischeMitbetreuung = (PsychologischPsychiatrischeMitbetreuung)_vmDatenblattUebergeordnet.datenUntermaske;
            }

        private void uebernehmeLetztenEintrag()
            {
            AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie artTherapieUebernahme;

            // The parameter's ToString text must name an enum member, for example "team";
            // Enum.Parse throws ArgumentException for text that matches no member. It also accepts
            // numeric strings, which map to the underlying enum values.
            artTherapieUebernahme = (AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie)System.Enum.Parse(typeof(AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie), kommandoUebernehmeLetztenEintrag.uebergabeParameter.ToString());

            // The loading and filtering steps set lstDatenUebernahme in place, so they must run in
            // this order before the emptiness check.
            ladeListeTermineUntermaske();

            filtereDatenUebernahmeBefuellt(artTherapieUebernahme);

            if (lstDatenUebernahme == null || lstDatenUebernahme.Count == 0)
                {
                MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbMeldungUebernahmeKeineVorherigenDaten"),
                    SprachDateien.ladeZeichenKetten("wbDatenKeineVerfuegbar"));

                return;
                }

            // After the descending sort, index 0 is the newest entry. For example, with two
            // earlier entries that both have mitbetreuungTeamSeit set and the parameter "team",
            // the more recent one is copied.
            lstDatenUebernahme.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);
            psychologischPsychiatrischeMitbetreuung.uebernehmeDatum(lstDatenUebernahme[0].psychologischPsychiatrischeMitbetreuung, artTherapieUebernahme);
            }

        private void ladeListeTermineUntermaske()
            {
            // The static handler is shared with other sub-masks, so it is set here immediately
            // before the list is loaded.
            BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = PsychologischPsychiatrischeMitbetreuung.ladeDaten;
            lstTermineUntermaske = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet, typeof(PsychologischPsychiatrischeMitbetreuung), psychologischPsychiatrischeMitbetreuung.patnummer);
            // lstDatenUebernahme is narrowed to the entries filtereFruehereTermine returns for the
            // current examination date.
            lstDatenUebernahme = lstTermineUntermaske.filtereFruehereTermine(psychologischPsychiatrischeMitbetreuung.untersuchungsdatum);
            }

        private void filtereDatenUebernahmeBefuellt(AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie artTherapieUebernahme)
            {
            // A null list is left as null; the caller treats null and empty alike.
            if (lstDatenUebernahme == null)
                {
                return;
                }

            // Each kind checks exactly one "since" field: team uses mitbetreuungTeamSeit,
            // richtlinientherapie uses richtlinienTherapieSeit, psychiatrischeBehandlung uses
            // psychologischeBetreeungSeit, sonstige uses sonstigeTherapieSeit. Any other value
            // matches nothing, so the caller reports that no data is available.
            List<Termin> lstFilter = lstDatenUebernahme.FindAll(delegate (Termin t)
            {
                switch (artTherapieUebernahme)
                    {
                    case AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie.team:
                        if (t.psychologischPsychiatrischeMitbetreuung.mitbetreuungTeamSeit != null)
                            {
                            return true;
                            }
                        return false;
                    case AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie.richtlinientherapie:
                        if (t.psychologischPsychiatrischeMitbetreuung.richtlinienTherapieSeit != null)
                            {
                            return true;
                            }
                        return false;
                    case AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie.psychiatrischeBehandlung:
                        if (t.psychologischPsychiatrischeMitbetreuung.psychologischeBetreeungSeit != null)
                            {
                            return true;
                            }
                        return false;
                    case AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie.sonstige:
                        if (t.psychologischPsychiatrischeMitbetreuung.sonstigeTherapieSeit != null)
                            {
                            return true;
                            }
                        return false;
                    default:
                        return false;
                    }
            });

            // FindAll yields a plain List<Termin>, which is converted back to a TerminListe so the
            // caller can sort it by date.
            lstDatenUebernahme = TerminListe.konvertiereListe(lstFilter);
            }

        /// <summary>
        /// No checks apply to this mask, so saving is never blocked here.
        /// </summary>
        public override bool validiereDaten()
            {
            return true;
            }
        }
    }
