/*
 * Holds Stamm records and applies the same filters as PatientListe to them. FindAll runs with a
 * predicate picked by field name, then konvertiereListe copies the matching references into a new
 * StammListe. Other members sort by surname, append rows to a DataTable, and look up or remove
 * entries by patnummer. Implicit conversions turn the list into a ListeDruckTermin or a
 * PatientListe. CollectionDataContract serializes the collection under the name VFPData with an
 * empty namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Runtime.Serialization;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Klassen.Statistik;
using QuaroVio.Allgemein.Statistik;
using QuaroVio.Allgemein.Statistik.Listen;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.BasisDatenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
[CollectionDataContract(Name = "VFPData", Namespace = "")]
public class StammListe : List<Stamm>
{
       

    /// <summary>
    /// Eine Liste von Patienten wird gefiltert
    /// </summary>
    /// <param name="feld">Von diesem Patientenfeld</param>
    /// <param name="kriterium">Wird durchsucht auf dieses Kriterium</param>
    /// <returns>Liste\u003cPatient\u003e</returns>
    public StammListe filterStammdaten(string feld, string kriterium, bool phonetisch)
    {
        // Null is returned when the filter throws, after the error is reported.
        StammListe lstStammNeu = null;

        try
        {
            string suchKriterium = kriterium.ToLower();

            List<Stamm> lstStamm = this.FindAll(delegate (Stamm st)
            {
                switch (feld)
                {
                    case "Nachname":
                        if (phonetisch)
                            return st.nachnamePhon == KoelnerPhonetik.Encode(kriterium);
                        else
                        {
                            // The plain-text search is a prefix match on the whole lowercased
                            // name, so "lang" does not find "Meier-Lang".
                            return st.nachname.ToLower().StartsWith(suchKriterium);
                        }
                    case "Vorname":
                        if (phonetisch)
                            return st.vornamePhon == KoelnerPhonetik.Encode(kriterium);
                        else
                        {
                            return st.vorname.ToLower().StartsWith(suchKriterium);
                        }
                    case "Status":
                        // No status means no match; otherwise the stored value must equal the
                        // lowercased criterion.
                        if (st.aktuellerStatusFaul == null)
                            return false;
                        return st.aktuellerStatusFaul.holeSpeicherwert() == suchKriterium;
                        
                    // Unknown field names keep every entry.
                    default:
                        return true;
                }
            });

            lstStammNeu = konvertiereListe(lstStamm);
        }
        catch (Exception ex)
        {
            Fehlermeldungen.meldungNormal(ex);
        }

        return lstStammNeu;
    }


    /// <summary>
    /// Eine Liste von Patienten wird gefiltert
    /// </summary>
    /// <param name="feld">Von diesem Patientenfeld</param>
    /// <param name="kriterium">Wird durchsucht auf dieses Kriterium</param>
    /// <returns>Liste\u003cPatient\u003e</returns>
    public StammListe filterStammdaten(string feld, int kriterium)
    {
        // Null is returned when the filter throws, after the error is reported.
        StammListe lstStammNeu = null;

        try
        {
            List<Stamm> lstStamm = this.FindAll(delegate (Stamm st)
            {
                switch (feld)
                {
                    case "Patnummer":
                        if (st.patnummer == kriterium)
                            return true;
                        break;
                    case "aktdat":
                        if (st.aktDat.HasValue)
                        {
                            // Whole days since aktDat must not exceed kriterium: aktDat 10 days
                            // ago with kriterium 7 drops the entry, while a future aktDat always
                            // passes.
                            TimeSpan diff = DateTime.Today - st.aktDat.Value;
                            if (diff.Days <= kriterium)
                                return true;
                        }
                        break;
                    default:
                        return true;
                }
                return false;
            });

            lstStammNeu = konvertiereListe(lstStamm);
        }
        catch (Exception ex)
        {
            Fehlermeldungen.meldungNormal(ex);
        }

        return lstStammNeu;
    }

    /// <summary>
    /// Eine Liste von Patienten wird gefiltert
    /// </summary>
    /// <param name="feld">Von diesem Patientenfeld</param>
    /// <param name="kriterium">Wird durchsucht auf dieses Kriterium</param>
    /// <returns>Liste\u003cPatient\u003e</returns>
    public StammListe filterStammdaten(string feld, DateTime kriterium)
    {
        // DateTime.Compare needs identical ticks, so the time-of-day parts must agree too;
        // exceptions are not caught here.
        List<Stamm> lstStamm = this.FindAll(delegate (Stamm st)
        {
            if (feld == "Geburtsdatum")
                return DateTime.Compare(st.geburtsdatum, kriterium) == 0;

            return true;
        });

        return konvertiereListe(lstStamm);
    }

    /// <summary>
    /// Sortiert die Liste von Patienten alphabetisch nach dem Nachnamen.
    /// </summary>
    public void sortiereNachname()
    {
        // Sorts in place by nachname only; entries with the same surname have no defined order
        // because List.Sort is unstable.
        this.Sort(vergleicheNachname);
    }

    private int vergleicheNachname(Stamm patient1, Stamm patient2)
    {
        // string.Compare is culture-sensitive and places null before any string.
        return string.Compare(patient1.nachname, patient2.nachname);
    }

    /// <summary>
    /// Copies references, so the new list shares its Stamm objects with this one.
    /// </summary>
    private StammListe konvertiereListe(List<Stamm> lstStamm)
    {
        StammListe lstStammNeu = new StammListe();
        foreach (Stamm pat in lstStamm)
        {
            lstStammNeu.Add(pat);
        }

        return lstStammNeu;
    }


    /// <summary>
    /// In der Tabelle werden die Werte der Liste eingetragen
    /// </summary>
    /// <param name="tabelle">Tabelle, die mit Zeilen versehen werden soll.</param>
    public DataTable WandleStammListeInDataTableUm(DataTable tabelle)
    {
        // Appends one row per Stamm, built from ErmittleFelderExport, to the table passed in,
        // which is changed in place and returned; its columns must fit those values.
        foreach (Stamm stamm in this)
        {
            tabelle.Rows.Add(stamm.ErmittleFelderExport());
        }

        return tabelle;
    }

    /// <summary>
    /// Returns the stored entry with the same patnummer, which may be a different object than the
    /// one passed, or null.
    /// </summary>
    public Stamm suchePatient(Stamm stamm)
    {
        if (stamm == null)
            return null;

        return this.Where(x => x.patnummer.Equals(stamm.patnummer)).FirstOrDefault();
    }

    public void entferneElement(int patNum)
    {
        // Removes only the first entry with that number; with no match Remove gets null and
        // nothing changes.
        this.Remove(this.Where(x => x.patnummer.Equals(patNum)).FirstOrDefault());
    }

    public Stamm holeElement(int patNum)
    {
        return this.Where(x => x.patnummer.Equals(patNum)).FirstOrDefault();
    }

    /// <summary>
    /// Implicit conversion that turns each Termin in every Stamm's druckListe into one
    /// struktDruckTermin; datumBis is not set here, and druckListe is iterated directly.
    /// </summary>
    public static implicit operator ListeDruckTermin(StammListe liste)
    {
        ListeDruckTermin lstDruck = new ListeDruckTermin();

        foreach (Stamm stamm in liste)
        {
            foreach (Termin termin in stamm.druckListe)
            {
                struktDruckTermin druckTermin = new struktDruckTermin()
                {
                    datumVon = termin.untersuchungsDatum,
                    Patientennummer = stamm.patnummer,
                    nachname = stamm.nachname,
                    vorname = stamm.vorname
                };
                lstDruck.Add(druckTermin);
            }
        }

        return lstDruck;
    }

    /// <summary>
    /// Wraps each Stamm in a new Patient with only stamm set; a null list gives an empty
    /// PatientListe. The Stamm objects are shared, so edits made through pat.stamm show in this
    /// list.
    /// </summary>
    public static implicit operator PatientListe(StammListe liste)
    {
        PatientListe lstPatient = new Listen.PatientListe();

        if (liste != null)
        {
            foreach (Stamm stamm in liste)
            {
                Patient pat = new Patient();
                pat.stamm = stamm;
                lstPatient.Add(pat);
            }
        }
        return lstPatient;
    }
}
}
