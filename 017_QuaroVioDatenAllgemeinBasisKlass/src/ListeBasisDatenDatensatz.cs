/*
 * A list of records, each with a numeric ID (FeldSucheID) and a sort text (FeldSortierung), that
 * can be filtered, searched by text, sorted and looked up by ID. Both text searches run through
 * filtereListe, and the name sort runs through Sortiere, so a change to either of those two
 * affects every search or sort built on it. Filtering and searching return new lists and leave
 * this one untouched, while sorting reorders this list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Liste von Datensätzen mit ID und Sortierfeld (<see cref="IBasisDatenDatensatz"/>)
    /// </summary>
    /// <typeparam name="TBasisDatenDatensatz">Klasse mit Eigenschaften</typeparam>
    public class ListeBasisDatenDatensatz<TBasisDatenDatensatz> :
        List<TBasisDatenDatensatz>,
        IListeBasisDatenDatensatz<TBasisDatenDatensatz>
        where TBasisDatenDatensatz : IBasisDaten, IBasisDatenDatensatz
    {
        /// <summary>
        /// <inheritdoc cref="IListeBasisDaten{TBasisdaten}.filtereListe"/>
        /// </summary>
        public IList<TBasisDatenDatensatz> filtereListe(Func<TBasisDatenDatensatz, bool> finterfunktion)
        {
            // The returned list is a new copy, so adding to it or removing from it leaves this
            // list unchanged; the predicate runs once per element, in list order.
            return this.Where(finterfunktion).ToList();
        }

        /// <summary>
        /// <inheritdoc cref="IListeBasisDaten{TBasisdaten}.SucheZeichenketteAnfang"/>
        /// </summary>
        public IList<TBasisDatenDatensatz> SucheZeichenketteAnfang(Func<TBasisDatenDatensatz, string> holeEigenschaft, string suchKriterium)
        {
            // A null property counts as empty text, and an empty criterion matches every record.
            // The comparison uses the current culture and ignores case, so "mül" finds "Müller". A
            // null criterion makes StartsWith throw.
            return filtereListe(x => (holeEigenschaft(x) ?? string.Empty).StartsWith(suchKriterium, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// <inheritdoc cref="IListeBasisDaten{TBasisdaten}.SucheZeichenketteKomplett"/>
        /// </summary>
        public IList<TBasisDatenDatensatz> SucheZeichenketteKomplett(Func<TBasisDatenDatensatz, string> holeEigenschaft, string suchKriterium)
        {
            // IndexOf returns -1 when the text is not found, so ">= 0" means "found anywhere". An
            // empty criterion returns 0 and so matches every record.
            return filtereListe(x => (holeEigenschaft(x) ?? string.Empty).IndexOf(suchKriterium, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        /// <summary>
        /// <inheritdoc cref="IListeBasisDaten{TBasisdaten}.Sortiere"/>
        /// </summary>
        public void Sortiere(Comparison<TBasisDatenDatensatz> vergleich)
        {
            // List.Sort is not stable, so records that compare as equal may swap places.
            Sort(vergleich);
        }

        /// <summary>
        /// <inheritdoc cref="IListeBasisDatenDatensatz{TBasisDaten}.SucheID"/>
        /// </summary>
        public TBasisDatenDatensatz SucheID(int id)
        {
            // Returns the first match, or the type's default (null for classes) when no record has
            // the ID.
            return Find(x => x.FeldSucheID == id);
        }

        /// <summary>
        /// <inheritdoc cref="IListeBasisDatenDatensatz{TBasisDaten}.SortiereName"/>
        /// </summary>
        public void SortiereName()
        {
            // Case-sensitive current-culture order; a null FeldSortierung sorts before any text.
            Sortiere((x, y) => string.Compare(x.FeldSortierung, y.FeldSortierung, StringComparison.CurrentCulture));
        }

        /// <summary>
        /// <inheritdoc cref="IListeBasisDatenDatensatz{TBasisDaten}.IstDatensatzVorhanden"/>
        /// </summary>
        public bool IstDatensatzVorhanden(TBasisDatenDatensatz datensatz)
        {
            // Only the IDs are compared, so a different object with the same ID counts as present.
            return Exists(x => x.FeldSucheID == datensatz.FeldSucheID);
        }

        /// <summary>
        /// <inheritdoc cref="IListeBasisDatenDatensatz{TBasisDaten}.HoleListeNamen"/>
        /// </summary>
        public List<string> HoleListeNamen()
        {
            // The names come out in the current list order, and null names are kept.
            return this.Select(x => x.FeldSortierung).ToList();
        }
    }
}
