/*
 * Holds all import field mappings, split into one list per kennungArt, and checks that each lab
 * code is used by only one DPV code across all lists. ladeKennungen loads and groups the mappings.
 * It then attaches this object's check to every entry's ValidierungFeldkennung event, so setting
 * kennungLabor on any entry consults all groups. EntferneEventHandlerValidierungFeldkennung
 * detaches the check again.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenImport;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.EreignisArgumente;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    public class ImportFeldkennungListeListe
        : List<ImportFeldkennungListe>
    {
        /// <summary>
        /// Example: another entry with DPV code X already has lab code A. Setting A on an entry
        /// with DPV code Y then shows a warning listing A with that entry's label, and the method
        /// returns false. Entries sharing the sender's DPV code, the sender included, are not
        /// counted.
        /// </summary>
        private bool ValidiereFeldkennungen(object sender, ValidierungImportFeldkennungEventArgs e)
        {
            var feldkennung = sender as ImportFeldkennung;
            // A sender of any other type is rejected without a message.
            if (feldkennung != null)
            {
                var andereCodes = new Dictionary<string, List<string>>();

                foreach (var n in e.NameFeldkennung.Split(',').ToList())
                {
                    foreach (var l in this)
                    {
                        var latein = l.HoleDPVFelderMitSelberKennung(n.Trim(), feldkennung.kennungDPV);
                        if (latein.Count > 0)
                        {
                            if (andereCodes.Keys.Contains(n))
                            {
                                andereCodes[n].AddRange(latein);
                            }
                            else
                            {
                                andereCodes[n] = latein;
                            }
                        }
                    }
                }
                if (andereCodes.Count == 0)
                {
                    return true;
                }
                // Codes are sorted, each followed by its conflicting field labels, indented one
                // level deeper.
                var meldung = string.Join(string.Empty, andereCodes.OrderBy(x => x.Key).Select(x => "\n - " + x.Key + string.Join("", x.Value.Select(y => "\n    - " + y))));
                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFeldkennungMehrfachBeiAnderemFeld", meldung), SprachDateien.ladeZeichenKetten("wbMeldungFeldkennungMehrfach"));
            }
            return false;
        }

        public bool ValidiereFeldkennungen()
        {
            var felder = from x in this
                         from LaborKennung in x
                         where !string.IsNullOrEmpty(LaborKennung.kennungLabor)
                         select LaborKennung;
            // Stops at the first entry that fails, so later entries are not checked.
            foreach (var feld in felder)
            {
                if (!feld.ValidiereFeldkennung())
                {
                    return false;
                }
            }
            return true;
        }

        public void EntferneEventHandlerValidierungFeldkennung()
        {
            foreach (var liste in this)
            {
                foreach (var feldkennung in liste)
                {
                    feldkennung.ValidierungFeldkennung -= ValidiereFeldkennungen;
                }
            }
        }

        public static ImportFeldkennungListeListe ladeKennungen(artKennungUebergeordnet artKennungUebergeordnet)
        {
            var liste = new ImportFeldkennungListeListe();
            var alleKennungen = ImportFeldkennung.holeListe(artKennungUebergeordnet);
            if (alleKennungen != null)
            {
                // Groups appear in the order in which each kennungArt first occurs in the loaded
                // list.
                var artKennung = alleKennungen.GroupBy(x => x.kennungArt);
                foreach (var k in artKennung)
                {
                    var aliste = new ImportFeldkennungListe();
                    foreach (var kn in k)
                    {
                        // The handler belongs to the outer list, so the check sees every group,
                        // including ones added later in this loop.
                        kn.ValidierungFeldkennung += liste.ValidiereFeldkennungen;
                    }
                    aliste.AddRange(k.ToList());
                    aliste.beschriftung = SprachDateien.ladeWoerterbuchEintragAusEnum(k.Key);
                    liste.Add(aliste);
                }
            }
            return liste;
        }
    }
}
