/*
 * A collection of context-menu entries with helpers to sort them and to fill in their labels. It
 * also builds a transfer string that lists, table by table, the columns named by its entries. The
 * column names are resolved by reflection over the patient data classes of the
 * QuaroVio.Daten.Datenstrukturen assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System.Runtime.Serialization;
using QuaroVio.Daten.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue
{
    [CollectionDataContract(Name = "optionenKontextmenue", Namespace = "")]
    public class KontextmenueListe : List<Kontextmenue>
    {
        #region Konstruktoren
        public KontextmenueListe() : base() { }
        #endregion

        #region Funktionen

        /// <summary>
        /// List.Sort is not stable, so entries with equal reihenfolge may change places.
        /// </summary>
        public void sortiereReihenfolge()
        {
            this.Sort(delegate (Kontextmenue a, Kontextmenue b)
            { return a.reihenfolge.CompareTo(b.reihenfolge); });
        }

        /// <summary>
        /// Compares the current bezeichnungLang values, so if this runs after setzeBeschriftung the
        /// list is ordered by the generated labels.
        /// </summary>
        public void sortiereBezeichnung()
        {
            this.Sort(delegate (Kontextmenue a, Kontextmenue b)
            { return a.bezeichnungLang.CompareTo(b.bezeichnungLang); });
        }

        /// <summary>
        /// Replaces each entry's bezeichnungLang with the generated beschriftungMerkmal, so the
        /// original text is gone afterwards. bezeichnungErnaehrung is passed unchanged to every
        /// KontextmenueBeschriftung.
        /// </summary>
        public void setzeBeschriftung(String bezeichnungErnaehrung)
        {
            foreach (Kontextmenue _kontextmenue in this)
            {
                _kontextmenue.kontextmenueBeschriftung = new Funktionen.KontextmenueBeschriftung(_kontextmenue, null, bezeichnungErnaehrung);
                _kontextmenue.bezeichnungLang = _kontextmenue.kontextmenueBeschriftung.beschriftungMerkmal;
            }
        }

        /// <summary>
        /// erstellt eine Zeichenkette für alle UmrechnungsFelder aus der Tabelle Kontextmenue
        /// § = neue Tabelle
        /// # = neue Spalte
        /// Format
        ///  Tabelle#Spalte#Spalte... §Tabelle#Spalte#Spalte#...
        /// </summary>
        /// <returns>String</returns>
        public String erstelleListeFelderUmrechnungPatiententransfer()
        {
            // Groups come out in the order in which their klasse first occurs in the list, and the
            // table sections of the string follow that order.
            IEnumerable<IGrouping<string, Kontextmenue>> query = from s in this
                                                                 group s by s.klasse;
            System.Reflection.Assembly projectAssembly = System.Reflection.Assembly.Load("QuaroVio.Daten.Datenstrukturen");

            System.Text.StringBuilder eintraege = new System.Text.StringBuilder();
            foreach (IGrouping<string, Kontextmenue> gruppierung in query)
            {
                // Entries whose klasse is Laborwert add nothing to the string.
                if (gruppierung.Key != "Laborwert")
                {
                    // klasse must be a class name in QuaroVio.Daten.Datenstrukturen.Patientendaten
                    // that derives from BasisUntersuchungsdatenPatient; if the type is not found,
                    // CreateInstance returns null and the next line throws.
                    BasisUntersuchungsdatenPatient untersuchungsdatenPatient = (BasisUntersuchungsdatenPatient)projectAssembly.CreateInstance("QuaroVio.Daten.Datenstrukturen.Patientendaten." + gruppierung.Key);
                    // Each class opens a section with § and its table name, followed by # and one
                    // column per entry. For a class with two entries the section reads
                    // §table#col1#col2, and the whole string starts with § unless it is empty.
                    eintraege.Append("§" + untersuchungsdatenPatient.bezeichnungTabelle);
                    Type typeFromHandle = untersuchungsdatenPatient.GetType();
                    #region foreachFeldUnterKlasse
                    foreach (var gruppierungUnterKlasse in gruppierung)
                    {
                        // The column written is the DataMember Name on the property named by feld,
                        // not the property name itself, so feld must name a public property of
                        // that class that carries DataMember.
                        var dataMemberAttribut = (System.Runtime.Serialization.DataMemberAttribute)Attribute.GetCustomAttribute(typeFromHandle.GetProperty(gruppierungUnterKlasse.feld), typeof(System.Runtime.Serialization.DataMemberAttribute));
                        eintraege.Append("#" + dataMemberAttribut.Name);
                    }
                    #endregion

                }

            }
            return eintraege.ToString();
        }

        #endregion

    }
}
