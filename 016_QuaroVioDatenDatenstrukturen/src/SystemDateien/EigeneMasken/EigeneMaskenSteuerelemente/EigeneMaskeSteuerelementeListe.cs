/*
 * Collection of a form's controls, serialized with root name VFPData and the same known subtypes
 * as its element type. erstelleListeFeldnamen renders the entries as readable text.
 * erstelleZeichenketteSpeicherung hands the list to a new data container and returns the
 * container's xmlAustausch text once erstelleZuSpeicherndeZeichenkette has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    [System.Runtime.Serialization.CollectionDataContract(Name = "VFPData", Namespace = "")]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementAuswahlliste))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementCheckbox))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementDatum))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementFreitextKurz))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementFreitextLang))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementRechenfeld))]
    [System.Runtime.Serialization.KnownType(typeof(EigeneMaskeSteuerelementZahl))]
    public class EigeneMaskeSteuerelementeListe : System.Collections.Generic.List<EigeneMaskeSteuerelement>
    {
        #region Methoden
        /// <summary>
        /// erstellt Zeichenkette mit allen Feldbeschriftungen
        /// </summary>
        /// <returns>Feldbeschriftungen</returns>
        public string erstelleListeFeldnamen()
        {
            // Each control becomes one line "- label (field)", and the lines are joined with the
            // platform newline. An empty list yields an empty string.
            return string.Join(Environment.NewLine, this.Select(x => "- " + x.erstelleBeschriftung()));
        }

        /// <summary>
        /// liefert Liste der Steuerelemente (Eingangsparameter nicht notwendig, aufgrund Vererbung und da statisch bestimmt muss dort aber auch eine Liste vorhanden hein)
        /// </summary>
        /// <returns>serialisierte Liste Steuerelemente</returns>
        public string erstelleZeichenketteSpeicherung()
        {
            Datenzugriff.DatenbehaelterDBF<EigeneMaskeSteuerelementeListe, EigeneMaskeSteuerelement> datenObj = new Datenzugriff.DatenbehaelterDBF<EigeneMaskeSteuerelementeListe, EigeneMaskeSteuerelement>();
            // This call has to come first, because xmlAustausch is only read after it.
            datenObj.erstelleZuSpeicherndeZeichenkette(this);

            return datenObj.xmlAustausch;
        }
        #endregion
    }
}
