using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Allgemein.Auflistungen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Funktionen.Kopierer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Serialized as a data contract collection named VFPData with an empty namespace, so the XML
    /// element names must stay as they are for existing data to load.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class VerwandtePatientListe : List<QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandtePatient>
    {
        /// <summary>
        /// Konstruktor für Vererbung
        /// </summary>
        public VerwandtePatientListe()
        {
        }

        /// <summary>
        /// Verwandte werden nach dem Nachnamen der verwandten Personen sortiert
        /// </summary>
        public void sortiereNachnameVerwandte()
        {
            // Sorting uses an ordinal-insensitive culture compare on the relative's surname; a
            // null surname on the left element throws.
            Sort((a, b) =>
            a.nachnameVerwandte.CompareTo(b.nachnameVerwandte));
        }

        /// <summary>
        /// Verwandte werden nach dem Nachnamen der verwandten Patienten sortiert
        /// </summary>
        public void sortiereNachnamePatient()
        {
            Sort((a, b) =>
           a.nachnamePatient.CompareTo(b.nachnamePatient));
        }
        /// <summary>
        /// Überprüfung ob der Verwandte bereits in der Liste vorhanden ist
        /// </summary>
        /// <param name="vp"></param>
        /// <returns>gibt NULL oder den gefundenen Verwandten zurück</returns>
        public QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandtePatient holeVerwandten(QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandtePatient vp)
        {
            // Two entries count as the same relative only when both the relative number and the
            // internal-relationship flag match.
            QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandtePatient rueckgabe = null;
            int verwNr = vp.verwandtenNummer;
            bool beziehung = vp.beziehungIntern;

            IEnumerable<QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandtePatient> vorhanden =
                    this.Where(verw => verw.verwandtenNummer.Equals(verwNr) && verw.beziehungIntern == beziehung);
            // Returns the first match, so if the list holds duplicates later ones are never
            // returned.
            if (vorhanden.Count() > 0)
            {
                rueckgabe = vorhanden.First();
            }

            return rueckgabe;
        }

        /// <summary>
        /// Überprüfung ob der Verwandte schon in Liste vorhanden und aktualisiert diesen dann auf den Stand der neuen Verwandten
        /// </summary>
        /// <param name="verw">zu aktualisierender Verwandter</param>
        public void aktualisiereVerwandten(QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandtePatient verw)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Replaces only the first entry with the same relative number and relationship
                // flag; with no match the list stays unchanged and nothing is added.
                if (this[i].verwandtenNummer == verw.verwandtenNummer && this[i].beziehungIntern == verw.beziehungIntern)
                {
                    // A copy is stored, so later changes to the caller's object do not reach the
                    // list.
                    this[i] = BasisDatenKopierer.erstelleKopie<VerwandtePatient>(verw);
                    return;
                }
            }
        }
        /// <summary>
        /// Fügt Patient ohne Verwandten Status ans Ende der Liste hinzu wenn nicht vorhanden ansonsten ersetzt er ihn
        /// </summary>
        /// <param name="vp">zu aktualisierender Verwandter</param>
        public void fuegeDPVPatientHinzu(QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandtePatient vp)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Only entries without an internal relationship are matched by patient number, so
                // an internal relative with the same patient number is never replaced here.
                if (this[i].patnummer == vp.patnummer && !this[i].beziehungIntern)
                {
                    this[i] = BasisDatenKopierer.erstelleKopie<VerwandtePatient>(vp);
                    return;
                }
            }
            // With no match a copy is appended at the end, which keeps the list free of duplicates
            // for this key.
            this.Add(BasisDatenKopierer.erstelleKopie<VerwandtePatient>(vp));
        }

        public VerwandtePatient verwandterVorhandenExtern(VerwandtePatient verwandtePatientPruefung)
        {
            // The matching rule comes from VerwandtePatient.abgleichVerwandteExtern; null means no
            // match.
            return this.Where(VerwandtePatient.abgleichVerwandteExtern(verwandtePatientPruefung)).FirstOrDefault();
        }

        public VerwandtePatient verwandterVorhandenIntern(VerwandtePatient verwandtePatientPruefung)
        {
            return this.Where(VerwandtePatient.abgleichVerwandteIntern(verwandtePatientPruefung)).FirstOrDefault();
        }

        /// <summary>
        /// Builds a new list, so the original keeps its entries and order; an empty result is an
        /// empty list, not null.
        /// </summary>
        public VerwandtePatientListe filtereListeVerwandte(Func<VerwandtePatient, bool> funktionFilterung)
        {
            VerwandtePatientListe gefilterteListe = new VerwandtePatientListe();
            gefilterteListe.AddRange(this.Where(funktionFilterung));
            return gefilterteListe;
        }

        /// <summary>
        /// Predicate for filtereListeVerwandte: true keeps internal relations, false keeps the
        /// others.
        /// </summary>
        public static Func<VerwandtePatient, bool> ladeArtVerwandten(bool intern)
        {
            return x => x.beziehungIntern == intern;
        }
    }
}
