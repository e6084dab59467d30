/*
 * Wraps one praep with its list of RoteListeMedikament entries and a selected flag. Equality and
 * hashing use only praeparat.num, so two wrappers for the same preparation count as equal in sets
 * and lists even when their flags or lists differ.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Praeps;
using System.Collections.Generic;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class RoteListePraeparatAuswahl
    {
        private praep _praeparat;
        private List<RoteListeMedikament> _listeMedikamenteRoteListe;
        private bool _ausgewaehlt;

        public praep praeparat
        {
            get { return _praeparat; }
            set { _praeparat = value; }
        }

        public List<RoteListeMedikament> listeMedikamenteRoteListe
        {
            get { return _listeMedikamenteRoteListe; }
            set { _listeMedikamenteRoteListe = value; }
        }

        public bool ausgewaehlt
        {
            get { return _ausgewaehlt; }
            set { _ausgewaehlt = value; }
        }

        public RoteListePraeparatAuswahl(praep Praep, List<RoteListeMedikament> listeMedikamente, bool auswahl)
        {
            praeparat = Praep;
            listeMedikamenteRoteListe = listeMedikamente;
            ausgewaehlt = auswahl;
        }

        public override bool Equals(object obj)
        {
            var b = obj as RoteListePraeparatAuswahl;
            if (b == null)
                return false;
            // Requires praeparat to be non-null on both objects; a null one throws
            // NullReferenceException here.
            return this.praeparat.num.Equals(b.praeparat.num);

        }
        public override int GetHashCode()
        {
            // Hashes the same num that Equals compares, so objects that are equal always land in
            // the same hash bucket.
            return this.praeparat.num.GetHashCode();
        }
    }
}
