/*
 * A list of graphic parameters that maps to "optionenGrafikParameter"; it can be sorted in place
 * by long label, and setzeAlsAuswaehlbar can be called on every entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken {
    [CollectionDataContractAttribute (Name = "optionenGrafikParameter", Namespace = "")]
    public class GrafikParameterXMLListe : List<GrafikParameterXML> {
        public void sortiereBezeichnung () {
            // List.Sort is not stable, so entries with equal bezeichnungLang may change their
            // relative order.
            this.Sort ((a, b) => a.bezeichnungLang.CompareTo (b.bezeichnungLang));
        }

        public void aktiviereElemente () {
            this.ForEach (x => { x.setzeAlsAuswaehlbar (); });
        }
    }
}
