/*
 * Extends the context of FotodokumentationAuswahl with a rechtsLinks side value and the ID of the
 * entry already assigned. One object thus carries the patient, the date, the list, the side and
 * the current assignment.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class FotodokumentationZuFuss
    {
        private Stamm _stamm;
        private DateTime _untersuchungsdatum;
        private FotodokumentationListe _lstFotodokumentation;
        /// <summary>
        /// A plain int with no special handling here; which value means that nothing is assigned is
        /// decided by the code that builds this object.
        /// </summary>
        private int _idFotodokuZugeordnet;
        private AuflistungenAllgemein.rechtsLinks _rechtsLinks;

        public Stamm Stamm
        {
            get { return _stamm; }
            set { _stamm = value; }
        }

        public DateTime Untersuchungsdatum
        {
            get { return _untersuchungsdatum; }
            set { _untersuchungsdatum = value; }
        }

        public FotodokumentationListe LstFotodokumentation
        {
            get { return _lstFotodokumentation; }
            set { _lstFotodokumentation = value; }
        }

        public int IDFotodokuZugeordnet
        {
            get { return _idFotodokuZugeordnet; }
            set { _idFotodokuZugeordnet = value; }
        }

        public AuflistungenAllgemein.rechtsLinks RechtsLinks
        {
            get { return _rechtsLinks; }
            set { _rechtsLinks = value; }
        }

        /// <summary>
        /// Takes rechtsLinks before idZugeordnet. A literal 0 meant as the ID would still compile
        /// in the rechtsLinks slot, because C# converts constant zero to any enum type.
        /// </summary>
        public FotodokumentationZuFuss(Stamm stamm, DateTime datum, FotodokumentationListe lstFotodoku, AuflistungenAllgemein.rechtsLinks rechtsLinks, int idZugeordnet)
        {
            Stamm = stamm;
            Untersuchungsdatum = datum;
            LstFotodokumentation = lstFotodoku;
            RechtsLinks = rechtsLinks;
            IDFotodokuZugeordnet = idZugeordnet;
        }
    }
}
