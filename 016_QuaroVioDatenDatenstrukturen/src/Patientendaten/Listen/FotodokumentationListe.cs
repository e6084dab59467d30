/*
 * List of photo documentation entries with lookups by date and id, filters on the deleted mark,
 * bulk download, save and date change, and conversion into appointment rows. Filters return new
 * lists holding the same photo objects, so a change to a returned photo also shows in this list.
 * The deleted mark is read in two ways: FiltereNichtGeloeschte keeps marked photos that are
 * already in the database, while FiltereGeloeschte and EnthaeltFotodokuNichtGeloescht look only at
 * the mark.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class FotodokumentationListe : List<Fotodokumentation>
    {
        /// <summary>
        /// Holt die Fotodokumentation anhand des Datums (Untersuchungsdatum)
        /// </summary>
        /// <param name="untersuchungsdatum">Untersuchungsdatum</param>
        /// <returns>Liste Fotodokumentationen (1 Untersuchungsdatum kann mehrere Fotos enthalten)</returns>
        public List<Fotodokumentation> HoleFotodokumentationen(DateTime untersuchungsdatum)
        {
            // DateTime.Equals compares the full value including the time of day, so a date with a
            // time part matches only photos with the same time. If nothing matches, the result is
            // an empty list.
            return this.Where(foto => foto.untersuchungsdatum.Equals(untersuchungsdatum)).ToList();
        }

        /// <summary>
        /// Hole Fotodokumentation zur ID des Fotos
        /// </summary>
        /// <param name="id">ID des Fotos</param>
        /// <returns>Fotodokumentation</returns>
        public Fotodokumentation HoleFotodokumentation(int id)
        {
            // Returns the first photo with this id, or null when there is none.
            return this.Where(foto => foto.IDFoto.Equals(id)).FirstOrDefault();
        }

        /// <summary>
        /// Gibt eine Liste mit nicht gelöschten Fotos zurück
        /// </summary>
        /// <returns>Liste Fotodokumentationen</returns>
        public FotodokumentationListe FiltereNichtGeloeschte()
        {
            FotodokumentationListe liste = null;
            try
            {
                // Null entries are dropped, and so are photos not yet in the database that are
                // marked deleted; photos already in the database stay even when marked.
                liste = konvertiereListe((List<Fotodokumentation>)this.FindAll(foto =>
                {
                    if (foto == null) return false;
                    if (!foto.datenInDatenbank)
                    {
                        if (foto.alsGeloeschtMarkiert) return false;
                    }
                    return true;
                }));
            }
            catch (Exception ex)
            {
                // On any exception the error is reported and null is returned, so callers must
                // handle a null list.
                Fehlermeldungen.meldungNormal(ex);
            }
            return liste;
        }

        /// <summary>
        /// Gibt eine Liste mit gelöschten Fotos zurück
        /// </summary>
        /// <returns>Liste Fotodokumentationen</returns>
        public FotodokumentationListe FiltereGeloeschte()
        {
            FotodokumentationListe liste = null;
            try
            {
                liste = konvertiereListe((List<Fotodokumentation>)this.FindAll(foto =>
                {
                    if (foto == null) return false;
                    // Marked photos are returned whether or not they are already in the database.
                    if (foto.alsGeloeschtMarkiert) return true;
                    return false;
                }));
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            return liste;
        }


        public FotodokumentationListe FiltereUntersuchungsdatum(DateTime datumVergleich)
        {
            // Uses the same exact DateTime match as HoleFotodokumentationen, but returns a
            // FotodokumentationListe.
            return konvertiereListe(this.Where(x => x.untersuchungsdatum == datumVergleich).ToList());
        }

        /// <summary>
        /// Concatenate all error messages to StringBuilder during download
        /// </summary>
        /// <returns>Error messages without overhead</returns>
        public StringBuilder LadeFotos()
        {
            StringBuilder errMsg = new StringBuilder();
            foreach (Fotodokumentation foto in this)
            {
                // Each photo is fetched with an empty argument, and a non-empty return is taken as
                // error text. A failure does not stop the loop, and an empty builder means that no
                // photo returned an error.
                string retMsg = foto.SetzeFotoVonServer(string.Empty);
                if (!string.IsNullOrEmpty(retMsg)) errMsg.AppendLine(retMsg);
            }
            return errMsg;
        }

        public bool EnthaeltFotodokuNichtGeloescht(AuflistungenFotodokumentation.ArtFoto artFoto)
        {
            // True when any photo of this kind is not marked deleted, whether or not it is in the
            // database.
            return this.Where(x => x.FotoArt == artFoto && x.alsGeloeschtMarkiert == false).Count() > 0;
        }

        /// <summary>
        /// Fügt den Eintrag FotoDokumentation zur Liste hinzu
        /// und ersetzt alle gleichen IDs in der Liste
        /// </summary>
        /// <param name="fotodokumentation">Zu überschreibender Eintrag</param>
        public void FuegeHinzu(Fotodokumentation fotodokumentation)
        {
            bool ersetzt = false;
            // The loop does not stop at the first hit, so every entry with the same IDFoto is
            // replaced by the same object. The entry is appended only when nothing matched.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].IDFoto.Equals(fotodokumentation.IDFoto))
                {
                    this[i] = fotodokumentation;
                    ersetzt = true;
                }
            }
            if (!ersetzt)
            {
                Add(fotodokumentation);
            }
        }

        public void SpeichereFotodokumentation()
        {
            bool speicheruebergreifendOk = true;
            foreach (Fotodokumentation foto in this)
            {
                // Null entries are skipped, and one failed save does not stop the others. A single
                // message is shown after the loop if any save failed.
                if (foto == null) continue;
                bool speichern = foto.SpeichereLoescheFotodokumentation();
                if (!speichern) speicheruebergreifendOk = false;
            }
            if (!speicheruebergreifendOk) MeldungFehler.meldung(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungFehlerDatenSpeichernFotodokumentation"));
        }

        public void AendereDatumFotodokumentation(DateTime datumNeu)
        {
            foreach (Fotodokumentation foto in this)
            {
                if (foto == null) continue;
                // Every non-null photo gets the new date, including photos marked deleted.
                foto.untersuchungsdatum = datumNeu;
            }
        }

        /// <summary>
        /// Konvertiert eine <see cref="List{Fotodokumentation}"/>
        /// in eine <see cref="FotodokumentationListe"/>
        /// </summary>
        /// <param name="lst">&lt;Fotodokumentation&gt; als List</param>
        /// <returns>Eine Fotodokumentationen als Listenobjekt</returns>
        public static FotodokumentationListe konvertiereListe(List<Fotodokumentation> lst)
        {
            // Copies the references into a new list, so the photos themselves are shared.
            FotodokumentationListe fotoListe = new FotodokumentationListe();
            foreach (Fotodokumentation foto in lst)
            {
                fotoListe.Add(foto);
            }
            return fotoListe;
        }

        /// <summary>
        /// The overload is chosen by the static argument type: a FotodokumentationListe gets this
        /// TerminListe version, and a plain List gets the one above. A null list yields an empty
        /// TerminListe.
        /// </summary>
        public static TerminListe konvertiereListe(FotodokumentationListe liste)
        {
            TerminListe dblTermine = new TerminListe();
            if (liste != null)
            {
                foreach (Fotodokumentation foto in liste)
                {
                    // Each photo becomes an appointment of kind untermaske that carries the photo
                    // and the date from holeUntersuchungsdatum.
                    Termin termin = new Termin(foto, AuflistungenVerlauf.artUntersuchung.untermaske)
                    {
                        untersuchungsDatumZusatz = foto.holeUntersuchungsdatum(),
                        fotodokumentation = foto
                    };
                    dblTermine.Add(termin);
                }
            }
            return dblTermine;
        }
    }
}
