/*
 * Base class for merging duplicate examination records of one patient and date.
 * FuehreDoppelteUntersuchungenZusammen stores its arguments in fields, starts a fresh protocol and
 * runs a template method. In that template, a subclass produces the record to keep; unless the
 * user cancelled, the stored duplicates are deleted, BereiteSpeichernVor runs, and the kept record
 * is saved. Records are loaded for the type with overridable parameters and filtered to the date,
 * then every further record is compared into the first one through listenAbgleich.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.Funktionen.Formatierungen;
using System.Windows;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Funktionen.Datenaustausch;
using QuaroVio.Mediator.Kommandos;

namespace QuaroVio.Mediator.ImportAbgleich
{
    public abstract class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungBasis : ImportAbgleichZusammenfuehrenDoppelteDatensaetze
    {
        /// <summary>
        /// These fields are valid only after FuehreDoppelteUntersuchungenZusammen has set them, and
        /// every hook below reads them.
        /// </summary>
        protected Stamm _stamm;
        protected DateTime _datum;
        protected Type _typ;
        protected string _tabelle;

        protected Signatur _signatur;

        protected override bool SollProtokolliertWerden
        {
            get { return true; }
        }

        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungBasis()
        {
            // Reads the facility signature from the running WPF application's properties when the
            // object is created, so Application.Current must exist by then.
            _signatur = (Signatur) Application.Current.Properties[
                    AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
        }

        /// <summary>
        /// Entry point: returns the save/cancel value left by the comparisons, which callers use to
        /// learn whether anything was written.
        /// </summary>
        public AuflistungenEingabemasken.speichernAbbruch FuehreDoppelteUntersuchungenZusammen(string pfad, Stamm stamm,
            DateTime datum, Type typ, string tabelle)
        {
            _stamm = stamm;
            _pfadMitDaten = pfad;
            _patientennummer = stamm.patnummer;
            _datum = datum;
            _typ = typ;
            _tabelle = tabelle;
            // A new protocol per call keeps entries from an earlier merge out of this one.
            _protokoll = new Allgemein.Funktionen.Protokollierung.Protokoll(false);
            FuehreDatenabgleichDurchUndSpeichereZuBehaltendenDatensatz();
            return _speichernAbbruch;
        }

        /// <summary>
        /// Subclasses return the single record to keep, after loading and comparing the duplicates
        /// of one or more types.
        /// </summary>
        protected abstract BasisUntersuchungsdatenPatient FuehreDatenabgleichDurch();
        
        protected virtual void FuehreDatenabgleichDurchUndSpeichereZuBehaltendenDatensatz()
        {
            BasisUntersuchungsdatenPatient datensatzWirdGespeichert = FuehreDatenabgleichDurch();

            // Only abbrechen stops the write, so any other value leads to deleting and saving.
            if (_speichernAbbruch != AuflistungenEingabemasken.speichernAbbruch.abbrechen)
            {
                // Deleting first clears the date's stored duplicates before the kept record is
                // written back, using the kept record's xmlAlias.
                LoescheDoppelteDatensaetze(datensatzWirdGespeichert.xmlAlias);
                BereiteSpeichernVor(datensatzWirdGespeichert);
                SpeichereZuBehaltendenDatensatz(datensatzWirdGespeichert);
            }
        }

        protected abstract void SpeichereZuBehaltendenDatensatz(BasisUntersuchungsdatenPatient datensatzWirdGespeichert);

        /// <summary>
        /// Default filter keeps records whose untersuchungsdatum equals _datum exactly, so the time
        /// of day must match as well.
        /// </summary>
        protected virtual List<BasisUntersuchungsdatenPatient> FiltereListeDatensaetze(
            List<BasisUntersuchungsdatenPatient> listeDatensaetzeAlle)
        {
            return listeDatensaetzeAlle.Where(x => x.untersuchungsdatum == _datum).ToList();
        }

        /// <summary>
        /// Default loading parameters; subclasses may append more, as the basal-rate class does.
        /// </summary>
        protected virtual object[] ErstelleUebergabeParameterLaden()
        {
            return new object[] {_stamm, _pfadMitDaten};
        }

        /// <summary>
        /// Default merge of the whole list with an empty comparison label; overrides may build a
        /// new record instead.
        /// </summary>
        protected virtual BasisUntersuchungsdatenPatient GleicheDoppelteDatensaetzeAb(
            List<BasisUntersuchungsdatenPatient> lstDoppelteDatensaetze)
        {
            return gleicheDoppelteDatensaetzeAb(lstDoppelteDatensaetze, string.Empty);
        }

        /// <summary>
        /// Compares one further record into the record being kept, through the inherited
        /// listenAbgleich for this patient.
        /// </summary>
        protected virtual void GleicheDatensaetzeAb(BasisUntersuchungsdatenPatient datensatzWirdGespeichert,
            BasisUntersuchungsdatenPatient datensatzAbgleich, string abgleichZusatz)
        {
            listenAbgleich(_stamm, datensatzWirdGespeichert, datensatzAbgleich, abgleichZusatz);
        }

        /// <summary>
        /// Hook run just before saving; it does nothing here.
        /// </summary>
        protected virtual void BereiteSpeichernVor(BasisUntersuchungsdatenPatient datensatz)
        {
        }

        protected virtual void LoescheDoppelteDatensaetze(string xmlAlias)
        {
            LoescheDatensatz(xmlAlias);
        }

        /// <summary>
        /// Loads the typed list for the class list found by ErmittleTypKlassenliste, then applies
        /// the subclass filter.
        /// </summary>
        protected List<BasisUntersuchungsdatenPatient> LadeDoppelteDatensaetze(System.Type typ)
        {
            List<BasisUntersuchungsdatenPatient> lstEintraege = LadeListeDatensaetze(ErmittleTypKlassenliste(typ), typ, ErstelleUebergabeParameterLaden());
            return FiltereListeDatensaetze(lstEintraege);
        }

        protected BasisUntersuchungsdatenPatient LadeDoppelteDatensaetzeUndGleicheAb(Type typ)
        {            
            List<BasisUntersuchungsdatenPatient> lstDatensaetze = LadeDoppelteDatensaetze(typ);
            
            return GleicheDoppelteDatensaetzeAb(lstDatensaetze);
        }

        /// <summary>
        /// Folds in place: for records A, B and C, A is compared with B and then with C, and A is
        /// returned. An empty list fails at index 0.
        /// </summary>
        protected BasisUntersuchungsdatenPatient gleicheDoppelteDatensaetzeAb(
            List<BasisUntersuchungsdatenPatient> listeDatensaetzeDoppelt, string abgleichZusatz)
        {
            BasisUntersuchungsdatenPatient datensatzGemeinsam =
                listeDatensaetzeDoppelt[0];
            for (int i = 1; i < listeDatensaetzeDoppelt.Count; i++)
            {
                BasisUntersuchungsdatenPatient datensatzZusatz = listeDatensaetzeDoppelt[i];
                GleicheDatensaetzeAb(datensatzGemeinsam, datensatzZusatz, abgleichZusatz);
            }

            // If the kept record has no original date, its examination date is used instead.
            if (datensatzGemeinsam.datumOriginal == DateTime.MinValue)
            {
                datensatzGemeinsam.datumOriginal = datensatzGemeinsam.untersuchungsdatum;
            }

            return datensatzGemeinsam;
        }

        /// <summary>
        /// Deletes the records of the given alias in _tabelle for this patient and date.
        /// </summary>
        protected void LoescheDatensatz(string xmlAlias)
        {
            BasisUntersuchungsdatenPatient.loescheDatensatz(xmlAlias, _tabelle, _patientennummer, _datum, "loeschedatensatz", true);
        }

        protected override bool PruefeAusschlussTabelle(Type t)
        {
            return false;
        }

        protected override void abgleichPost(StammListe lstStamm)
        {
        }

        protected override void abgleichFotodokumentation(Stamm stamm)
        {
        }

        protected override void abgleichMedikationPraeventiv(Stamm stamm)
        {
        }

        protected override void SchreibeUeberschriftProtokoll()
        {
        }

        /// <summary>
        /// Stores the save/cancel choice that the template's abbrechen check reads, and clears
        /// _sollAbgeglichenWerden on cancel.
        /// </summary>
        protected override AuflistungenPatiententransfer.artAbgleichWerte RufeDatenangleichAuf(DatenabgleichListe listeDatenabgleich,
            string bezName)
        {
            Tuple<AuflistungenPatiententransfer.artAbgleichWerte, AuflistungenEingabemasken.speichernAbbruch> angleichWertSpeichern =
                AufrufDatenabgleich.RufeDatenabgleichDatenintegritaetAuf(listeDatenabgleich, bezName,
                    _importArt, WoerterbuchschluesselBezeichnungPerson);

            _speichernAbbruch = angleichWertSpeichern.Item2;

            if (_speichernAbbruch == AuflistungenEingabemasken.speichernAbbruch.abbrechen)
            {
                _sollAbgeglichenWerden = false;
            }

            return angleichWertSpeichern.Item1;
        }
    }
}
