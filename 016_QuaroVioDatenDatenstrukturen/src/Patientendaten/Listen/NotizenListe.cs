/*
 * Holds notes with date-based sorting, lookup and removal of blank notes. WandleListeUm turns them
 * into overview rows. An implicit conversion builds a note list from appointments, taking storage
 * state and, if missing, the original date from each appointment.
 */
using QuaroVio.Daten.Funktionen.Kopierer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Daten.Allgemein.BasisKlassen;

#nullable disable

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class NotizenListe : List<Notizen>
    {
        public NotizenListe()
        { }

        /// <summary>
        /// Newest date first.
        /// </summary>
        public void sortiereDatumAbsteigend()
        {
            this.Sort((x, y) => y.untersuchungsdatum.CompareTo(x.untersuchungsdatum));
        }

        /// <summary>
        /// Removes notes that are null, empty or whitespace only.
        /// </summary>
        public void entferneLeereNotizen()
        {
            this.RemoveAll(x => string.IsNullOrEmpty(x.notiz) || string.IsNullOrEmpty(x.notiz.Trim()));
        }

        public bool enthaeltDatum(DateTime datum)
        {
            bool enthalten = false;
            if (this.Where(obj => obj.untersuchungsdatum.Equals(datum)).Count() > 0)
            {
                enthalten = true;
            }
            return enthalten;
        }

        /// <summary>
        /// Each note becomes one row: the telephone marker is visible only for calls. Notes not yet
        /// in the database get the "vktHinzufuegen" template.
        /// </summary>
        public VerlaufTabelleListe WandleListeUm()
        {
            VerlaufTabelleListe ergebnis = new VerlaufTabelleListe();
            foreach (var objProt in this)
            {
                NotizenUebersicht NotizenUebersicht = new NotizenUebersicht
                {
                    datum = objProt.untersuchungsdatum,
                    einheit = string.Empty,
                    wert = objProt.notiz,
                    wert2 = objProt.bezeichnungTelefon,
                    sichtbarkeitVektor = (objProt.istTelefongespraech) ? Visibility.Visible : Visibility.Collapsed,
                    artAenderung = (!objProt.datenInDatenbank) ? ladeRessource<ControlTemplate>("vktHinzufuegen") : null
                };
                ergebnis.Add(NotizenUebersicht);
            }
            return ergebnis;
        }

        /// <summary>
        /// Copies each appointment's note with BasisDatenKopierer and takes its database flag from
        /// the appointment. A datumOriginal still at DateTime.MinValue is filled with the
        /// appointment date.
        /// </summary>
        public static implicit operator NotizenListe(TerminListe liste)
        {
            NotizenListe notizen = new NotizenListe();
            foreach (Termin termin in liste)
            {
                var neuerEintrag = BasisDatenKopierer.erstelleKopie<Notizen>(termin.notizen);
                neuerEintrag.datenInDatenbank = termin.datenTerminInDatenbank;
                if (neuerEintrag.datumOriginal.Equals(DateTime.MinValue))
                    neuerEintrag.datumOriginal = termin.untersuchungsDatum;
                notizen.Add(neuerEintrag);
            }
            return notizen;
        }
    }
}
