namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Hintergrund {
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// eine Liste der einzelnen Hintergrundelemente
    /// mit einigen praktischen Methoden; lstEingabeprofile
    /// wird bei Instanzierung einer Liste vom Typ HINTERGRUNDLISTE geladen
    /// </summary>
    [CollectionDataContractAttribute(Name="VFPData", Namespace="")]
    public class HintergrundListe : List<Hintergrund> {
        
        /// <summary>
        /// Every new list loads the input profile at construction, so creating or deserializing a
        /// list always reads the profile first.
        /// </summary>
        private ProfileHintergrundListe _lstEingabeprofile = ProfileHintergrund.ladeListe();
        
        /// <summary>
        /// lstEingabeprofile instanzieren als Profil Hintergrund
        /// </summary>
        public ProfileHintergrundListe lstEingabeprofile {
            get {
                return _lstEingabeprofile;
            }
            set  {
				_lstEingabeprofile = value;
			}
        }
        
        /// <summary>
        /// Prueft ob ein bestimmtes Feld in der Liste enthalten ist
        /// </summary>
        /// <param name="schluesselPruefung">Schluesselfeld welches gesucht wird</param>
        /// <returns>bestimmter Ja/Nein Rueckgabewert</returns>
        public bool enthaeltSchluessel(int schluesselPruefung) {
            #region Parametrierung Lambda-Fuhrer
            IEnumerable<Hintergrund> IEhintergrunds = from x in this 
			where x.schluesselFeld == schluesselPruefung
            select x;
            #endregion
            // Counting all matches only feeds a yes/no answer; any match count above zero means
            // the key is present.
            int lastResult = IEhintergrunds.Count();
            return (lastResult > 0);
        }
        
        /// <summary>
        /// Prueft ob ein bestimmtes Feld zum setzen als 
        /// Hintergrundvariable erlaubt ist
        /// </summary>
        public bool erlaubeInHintergrundSetzen(int schluessel) {
            // A field may become a background value only if the input profile does not already
            // hold it.
            return !(lstEingabeprofile.istFeldInProfil(schluessel));
        }
        
        /// <summary>
        /// Entferne ein Element aus dem Objekt Hintergrundliste
        /// und speichere es in der Datenbank.
        /// </summary>
        /// <param name="schluessel">der zu entfernende Schlüssel</param>
        public void entferneElement(int schluessel) {
            // If the key is absent, FirstOrDefault yields null; Remove then returns false and null
            // is passed on to speichereFeld.
            Hintergrund entfernen;
            #region Parametrierung Lambda-Fuhrer
            // Setze das Lambda-Konstrukt
            
            IEnumerable<Hintergrund> HintergrundTmp1 = from x in this 
			where x.schluesselFeld == schluessel
            select x;
            #endregion
            #region Parametrierung Lambda-Fuhrer
            
            
            // erst vorhandenes Element holen
            
            entfernen = HintergrundTmp1.FirstOrDefault();
            #endregion
            
            // Eintrag aus Liste löschen
            base.Remove(entfernen);
            
            // speichern in Datenbank
            Hintergrund.speichereFeld(entfernen);
        }
        
        /// <summary>
        /// Fuege ein Element hinzu zum Objekt Hintergrundliste
        /// </summary>
        public void fuegeElementHinzu(int schluessel, bool speicherung) {
            // Duplicate keys are ignored, so each key appears at most once in the list.
            if (!(enthaeltSchluessel(schluessel))) {
                Hintergrund einfuegen = new Hintergrund(schluessel);
                base.Add(einfuegen);             
                // speichern in Datenbank
                if (speicherung) {
                    Hintergrund.speichereFeld(einfuegen);
                }
            }
        }
        
        /// <summary>
        /// leere die Liste
        /// </summary>
        public void leereListe() {
            Clear();
            // The now empty list is saved, so the stored background fields are cleared as well.
            Hintergrund.speichereFelder(this);
        }
        
        /// <summary>
        /// Belegt die Hintergrundfelder mit den Default-Vorgaben.
        /// </summary>
        public void setzeFelderProfilHintergrund() {
            // Profile fields and the context menu are read before Clear, so nothing depends on
            // this list's earlier contents.
            HintergrundListe lstHintergrundprofil = lstEingabeprofile.holeFelderVordergrund();
            QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.KontextmenueListe kontextMenu = QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue.ladeKontextMenue();
            Clear();
            
            // nur untere Kontextmenues berücksichtigen
            #region Lambda-Fuhrer
            foreach (QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue item in (
                from x in kontextMenu
                where (x.schluessel < 100000)
                select x)) {
            #endregion
                // A menu entry becomes background only if it is marked as background and is not
                // among the profile's foreground fields.
                if ((!lstHintergrundprofil.enthaeltSchluessel(item.schluessel) 
                            && (item.hintergrund == true))) {
                    // Saving is deferred here; the whole list is written in one call after the
                    // loop.
                    fuegeElementHinzu(item.schluessel, false);
                }
            }
            // die entsprechenden Felder in der Datenbank setzen
            Hintergrund.speichereFelder(this);
        }
    }
}
