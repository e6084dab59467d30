/*
 * Base class for DMP exports to external programs that fixes the steps of an export. It runs a
 * list of checks, builds the file name, writes the content in the encoding the subclass chooses,
 * then hands the file to the external program. The constructor creates the check list with the
 * examination-date check as its first entry. Subclasses append their checks in their own
 * constructors, which run after this one, so that date check is always evaluated first. Subclasses
 * supply content, file name and encoding; starting a program is optional.
 */
#region Using

using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

#endregion

namespace QuaroVio.Mediator.DmpExport
{
    /// <summary>
    /// Basisklasse, um den Export auf den konkreten Anbieter-Programm zu vereinfachen.
    /// </summary>
    public abstract class DmpExportBasis
    {
        #region Attribute

        private Stamm _stamm;
        private DateTime _untersuchungsdatum;
        /// <summary>
        /// Each entry pairs a check with a long and a short message, shown when the check returns
        /// false. The short message may be null.
        /// </summary>
        private IList<(Func<bool> Pruefung, string MeldungLang, string MeldungKurz)> _listePruefungen;

        #endregion

        #region Properties

        public abstract Encoding kodierungDatei { get; }

        public Stamm stamm { get => _stamm; 
                             private set => _stamm = value; }

        public DateTime untersuchungsdatum { get => _untersuchungsdatum;
                                             private set => _untersuchungsdatum = value; }

        public IList<(Func<bool> Pruefung, string MeldungLang, string MeldungKurz)> listePruefungen
        {
            get => _listePruefungen;
            protected set => _listePruefungen = value;
        }

        #endregion

        #region Konstruktoren

        public DmpExportBasis(Stamm patient, DateTime datum)
        {
            stamm = patient;
            untersuchungsdatum = datum;
            listePruefungen = new List<(Func<bool> Pruefung, string MeldungLang, string MeldungKurz)>()
                              {
                                    (pruefeUntersuchungsdatumAngegeben, ladeZeichenKetten("wbMeldungEmilDMPDmpKeineUntersuchung"), null)
                              };
        }
        #endregion

        #region Methoden

        /// <summary>
        /// When a check fails, nothing is written. Otherwise the file name is built first, then the
        /// content is produced and written, then the program is called.
        /// </summary>
        public void starteExport()
        {
            if (pruefeVorab())
            {
                string pfadExportdatei = erstelleDateinameExportdatei();
                schreibeExportdatei(erstelleExportdatei(), pfadExportdatei);
                rufeExternesProgrammAuf(pfadExportdatei);
            }
        }

        public bool pruefeUntersuchungsdatumAngegeben()
        {
            // DateTime.MinValue is the default value of DateTime, so it counts as no date given.
            return untersuchungsdatum != DateTime.MinValue;
        }

        protected abstract string erstelleExportdatei();

        protected abstract string erstelleDateinameExportdatei();

        /// <summary>
        /// Empty by default, so a subclass that does not override it only writes the file.
        /// </summary>
        protected virtual void rufeExternesProgrammAuf(string pfadExportdatei)
        { }

        private bool pruefeVorab()
        {
            // Checks run in list order and the loop stops at the first false result, so later
            // checks, including any with side effects, are not evaluated.
            foreach ((Func<bool> pruefung, string meldungLang, string meldungKurz) pruefungKette in listePruefungen)
            {
                if (!pruefungKette.pruefung())
                {
                    MeldungStop.meldung(pruefungKette.meldungLang, pruefungKette.meldungKurz);
                    return false;
                }
            }

            return true;
        }

        private void schreibeExportdatei(string inhaltDatei, string pfadDateiname)
        {
            // WriteAllText creates the file or overwrites an existing one.
            File.WriteAllText(pfadDateiname, inhaltDatei, kodierungDatei);
        }

        #endregion
    }
}
