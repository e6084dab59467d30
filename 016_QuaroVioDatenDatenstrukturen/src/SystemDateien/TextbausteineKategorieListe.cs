/*
 * Collection of text block categories serialized as optionen, with alphabetical sorting by
 * bezeichnungLang and lookups by stored value or enum value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System.Linq;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class TextbausteineKategorieListe : List<TextbausteineKategorie>
    {
        public TextbausteineKategorieListe()
            : base()
        {
        }

        public void SortiereAlphabetisch()
        {
            Sort((a, b) => a.bezeichnungLang.CompareTo(b.bezeichnungLang));
        }

        /// <summary>
        /// Compares stored values, so a different instance of the same option is still found.
        /// Returns null when nothing matches.
        /// </summary>
        public TextbausteineKategorie holeKategorie(TextbausteineKategorie kat)
        {
            return this.Where(x => x.speicherWert == AuswahlOption.holeAuswahlSpeicherWert(kat)).FirstOrDefault();
        }

        public TextbausteineKategorie holeKategorie(AuflistungenEingabemasken.TextbausteineKategorie kat)
        {
            // Relies on kategorieAuflistung having been set, as ladeListe does for every entry it
            // loads.
            return this.Where(x => x.kategorieAuflistung == kat).FirstOrDefault();
        }

        /// <summary>
        /// Removes only the first match. A missing value passes null to Remove, which leaves the
        /// list unchanged.
        /// </summary>
        public void entferneEintrag(string speicherwert)
        {
            Remove(this.Where(x => x.speicherWert.Equals(speicherwert)).FirstOrDefault());
        }
    }
}
