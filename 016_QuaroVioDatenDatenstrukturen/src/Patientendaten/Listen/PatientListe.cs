/*
 * Holds loaded patients and builds filtered copies of them. Each filter runs FindAll with a
 * predicate chosen by a field name or by flags. konvertiereListe then copies the matching
 * references into a new PatientListe, so the source list stays as it is while the Patient objects
 * are shared. Other members sort in place, look up, flag or remove patients by patnummer, and copy
 * print settings from a ListeDruckTerminArztbrief. An implicit conversion flattens every patient's
 * druckListe into a ListeDruckTermin.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Klassen.Statistik;
using QuaroVio.Allgemein.Statistik;
using QuaroVio.Allgemein.Statistik.Listen;
using QuaroVio.Daten.Datenstrukturen.DauerhafteKlassen;
using QuaroVio.Daten.Allgemein.Strukturen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    public class PatientListe : List<Patient>
    {
       /// <summary>
        /// Eine Liste von Patienten wird gefiltert
        /// </summary>
        /// <param name="feld">Von diesem Patientenfeld</param>
        /// <param name="kriterium">Wird durchsucht auf dieses Kriterium</param>
        /// <returns>Liste\u003cPatient\u003e</returns>
        public PatientListe filterStammdaten(string feld, string kriterium, bool phonetisch)
        {
            // Stays null if anything in the try block throws, for example ToLower on a null
            // kriterium, so callers get null instead of a list after the error is reported.
            PatientListe lstNeu = null;

            try
            {
                // Lowercased once for the plain-text and status cases; the phonetic cases encode
                // the original kriterium instead.
                string suchKriterium = kriterium.ToLower();

                List<Patient> lstStamm = this.FindAll(delegate (Patient pat)
                {
                    switch (feld)
                    {
                        case "Nachname":
                            // Compares the stored nachnamePhon for equality with the encoded
                            // criterion, so there is no prefix matching in this branch.
                            if (phonetisch)
                                return pat.stamm.nachnamePhon == KoelnerPhonetik.Encode(kriterium);
                            else
                                return suchePatientName(pat.stamm.nachname, suchKriterium);
                        case "Vorname":
                            if (phonetisch)
                                return pat.stamm.vornamePhon == KoelnerPhonetik.Encode(kriterium);
                            else
                                return suchePatientName(pat.stamm.vorname, suchKriterium);
                        case "Status":
                            // Patients without a status never match; otherwise the stored value
                            // must equal the lowercased criterion exactly, so a criterion "X" is
                            // compared as "x".
                            if (pat.stamm.aktuellerStatusFaul != null)
                                return pat.stamm.aktuellerStatusFaul.holeSpeicherwert() == suchKriterium;
                            break;
                        // An unknown field name keeps every patient, so the result is a full copy
                        // of the list.
                        default:
                            return true;
                    }
                    return false;
                });

                // FindAll returns a plain List<Patient>; rewrapping it gives the result this
                // class's methods.
                lstNeu = konvertiereListe(lstStamm);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            return lstNeu;
        }


        /// <summary>
        /// Eine Liste von Patienten wird gefiltert
        /// </summary>
        /// <param name="feld">Von diesem Patientenfeld</param>
        /// <param name="kriterium">Wird durchsucht auf dieses Kriterium</param>
        /// <returns>Liste\u003cPatient\u003e</returns>
        public PatientListe filterStammdaten(string feld, int kriterium)
        {
            PatientListe lstNeu = null;

            try
            {
                List<Patient> lstStamm = this.FindAll(delegate (Patient pat)
                {
                    switch (feld)
                    {
                        case "Patnummer":
                            if (pat.stamm.patnummer == kriterium)
                                return true;
                            break;
                        case "aktdat":
                            if (pat.stamm.aktDat.HasValue)
                            {
                                // Days counts whole days only: aktDat three days ago with
                                // kriterium 7 is kept, an aktDat of yesterday 18:00 gives 6 hours
                                // and so 0 days, and a future aktDat gives a negative count that
                                // always passes; patients without aktDat never match.
                                TimeSpan diff = DateTime.Today - pat.stamm.aktDat.Value;
                                if (diff.Days <= kriterium)
                                    return true;
                            }
                            break;
                        default:
                            return true;
                    }
                    return false;
                });

                lstNeu = konvertiereListe(lstStamm);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            return lstNeu;
        }

        /// <summary>
        /// Eine Liste von Patienten wird gefiltert
        /// </summary>
        /// <param name="feld">Von diesem Patientenfeld</param>
        /// <param name="kriterium">Wird durchsucht auf dieses Kriterium</param>
        /// <returns>Liste\u003cPatient\u003e</returns>
        public PatientListe filterStammdaten(string feld, DateTime kriterium)
        {
            // DateTime.Compare returns 0 only for identical ticks, so a birth date stored with a
            // time of day does not match a midnight criterion; exceptions here reach the caller.
            List<Patient> lstStamm = this.FindAll(delegate (Patient pat)
            {
                if (feld == "Geburtsdatum")
                    return DateTime.Compare(pat.stamm.geburtsdatum, kriterium) == 0;

                return true;
            });

            return konvertiereListe(lstStamm);
        }


        /// <summary>
        /// Eine Liste von Patienten wird gefiltert
        /// </summary>
        /// <returns>Liste\u003cPatient\u003e</returns>
        public PatientListe filterStammdaten(bool ambulant, bool stationaer, bool telefon)
        {
            // A null or empty vorhandenUntersuchungsarten excludes the patient, and with all three
            // flags false no patient matches.
            List<Patient> lstStamm = this.FindAll(delegate (Patient pat)
            {
                // A patient matches when the exam type of any set flag is recorded, so with
                // ambulant and stationaer both true either "A" or "S" counts.
                if (!string.IsNullOrEmpty(pat.stamm.vorhandenUntersuchungsarten))
                {
                    if (ambulant && pat.stamm.vorhandenUntersuchungsarten.Contains("A"))
                        return true;

                    if (stationaer && pat.stamm.vorhandenUntersuchungsarten.Contains("S"))
                        return true;

                    return telefon && pat.stamm.vorhandenUntersuchungsarten.Contains("T");
                }

                return false;
            });

            return konvertiereListe(lstStamm);
        }

        /// <summary>
        /// Keeps patients whose watchdogPruefung holds at least one entry in lstWatchdogs.
        /// </summary>
        public PatientListe filtereWatchdogRegelnVerletzt()
        {
            List<Patient> lstStamm = this.FindAll(delegate (Patient pat)
            {
                return pat.watchdogPruefung.lstWatchdogs.Count > 0;
            });

            return konvertiereListe(lstStamm);
        }

        /// <summary>
        /// Expects suchKriterium already lowercased. A criterion with a hyphen or space is matched
        /// as a substring anywhere in the name; otherwise it must be the prefix of one name part
        /// split at spaces and hyphens. Example: "Meier-Lang" matches "lan" through the part
        /// "lang", does not match "ang", and matches "r-l" as a substring. An empty criterion
        /// matches every name.
        /// </summary>
        private bool suchePatientName(string name, string suchKriterium)
        {
            name = name.ToLower();

            if ((suchKriterium.Contains("-")) || (suchKriterium.Contains(" ")))
            {
                return name.Contains(suchKriterium);
            }

            string[] trennzeichen = { " ", "-" };

            return name.Split(trennzeichen, StringSplitOptions.None).Any(x => x.StartsWith(suchKriterium));
           
        }


        /// <summary>
        /// Sortiert die Liste von Patienten alphabetisch nach dem Nachnamen.
        /// </summary>
        public void sortiereNachname()
        {
            // Sorts in place by nachname, using vorname on ties, with culture-sensitive CompareTo;
            // List.Sort is unstable, so patients equal in both names may end up in any order.
            this.Sort(delegate (Patient x, Patient y)
            {
                int erg = x.stamm.nachname.CompareTo(y.stamm.nachname);
                if (erg == 0)
                    erg = x.stamm.vorname.CompareTo(y.stamm.vorname);
                return erg;
            });
        }

        /// <summary>
        /// Copies references only, so a filtered list shares its Patient objects with this one.
        /// </summary>
        private PatientListe konvertiereListe(List<Patient> lstStamm)
        {
            PatientListe lstNeu = new PatientListe();
            foreach (Patient pat in lstStamm)
            {
                lstNeu.Add(pat);
            }

            return lstNeu;
        }

        public Patient holePatient(int patNum)
        {
            return this.Where(x => x.stamm.patnummer.Equals(patNum)).FirstOrDefault();
        }

        /// <summary>
        /// Sets istAlsVerwandterZugeordnet on the first patient with each patnummer in
        /// lstAusschluss; unknown numbers are skipped and flags are never cleared here.
        /// </summary>
        public void setzeAusschluss(StammListe lstAusschluss)
        {
            try
            {
                if (lstAusschluss == null)
                    return;

                lstAusschluss.ForEach(delegate (Stamm x)
                {
                    Patient patient = this.Find(y => y.stamm.patnummer == x.patnummer);
                    if (patient != null)
                        patient.istAlsVerwandterZugeordnet = true;
                    return;
                });
            }

            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// For each entry in lstAusschluss, removes the first patient with the same patnummer; if
        /// there is none, Remove receives null and the list stays as it is.
        /// </summary>
        public void entferneAusschluss(StammListe lstAusschluss)
        {
            try
            {
                if (lstAusschluss == null)
                    return;

                lstAusschluss.ForEach(delegate (Stamm x)
                {
                    this.Remove(this.Where(y => y.stamm.patnummer == x.patnummer).FirstOrDefault());
                    return;
                });
            }

            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public String erstelleListePatientennummern()
        {
            // Joins the numbers with commas and no spaces, for example "12,57,301"; an empty list
            // gives an empty string.
            return String.Join(",", this.Select(x => x.stamm.patnummer));
        }

        /// <summary>
        /// Copies anzahlKopien and betreuenderArzt into each patient's TerminArztbrief entries,
        /// matched by idDruckliste; entries with no match keep their values.
        /// </summary>
        public void UebernehmeWerte(QuaroVio.Daten.Allgemein.KlassenAusgabe.ListeDruckTerminArztbrief lstDruckTermineArztbrief)
        {
            foreach (Patient pat in this)
            {
                if ((pat.listeTerminArztbrief != null) && (pat.listeTerminArztbrief.Count > 0))
                {
                    foreach (TerminArztbrief termArztbrief in pat.listeTerminArztbrief)
                    {
                        QuaroVio.Daten.Allgemein.KlassenAusgabe.DruckTerminArztbrief terminArztbrief = lstDruckTermineArztbrief.HoleEintrag(termArztbrief.idDruckliste);
                        if (terminArztbrief != null)
                        {
                            termArztbrief.anzahlKopien = terminArztbrief.anzahlKopien;
                            termArztbrief.betreuenderArzt = terminArztbrief.betreuenderArzt;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Implicit, so assigning a PatientListe to a ListeDruckTermin runs this. It yields one
        /// struktDruckTermin per Termin, carrying the date range and the patient's number and
        /// names. Patients with a null or empty druckListe add nothing.
        /// </summary>
        public static implicit operator QuaroVio.Daten.Allgemein.Strukturen.ListeDruckTermin(PatientListe liste)
        {
            ListeDruckTermin lstDruck = new QuaroVio.Daten.Allgemein.Strukturen.ListeDruckTermin();

            foreach (Patient pat in liste)
            {
                if ((pat.druckListe != null) && (pat.druckListe.Count > 0))
                {
                    foreach (Termin termin in pat.druckListe)
                    {
                        struktDruckTermin druckTermin = new struktDruckTermin()
                        {
                            datumVon = termin.untersuchungsDatum,
                            datumBis = termin.datumTerminBis,
                            Patientennummer = pat.stamm.patnummer,
                            nachname = pat.stamm.nachname,
                            vorname = pat.stamm.vorname
                        };
                        lstDruck.Add(druckTermin);
                    }
                }
            }

            return lstDruck;
        }
    }
}
