/*
 * Tags a property with an artFilter kind and a reihenfolge number, both fixed by the constructor.
 * The number is stored without any range check, so negative values or repeated values across
 * properties are kept as given.
 */
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenStatistik;
using System;

namespace QuaroVio.Allgemein.AttributKlassen.Statistik
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class FilterAttribute : Attribute
    {
        private artFilter _filterArt;
        private int _reihenfolge;

        public artFilter filterArt { get { return _filterArt; } set { _filterArt = value; } }
        public int reihenfolge { get { return _reihenfolge; } set { _reihenfolge = value; } }

        public FilterAttribute(artFilter artFilter, int reihfolg)
        {
            filterArt = artFilter;
            reihenfolge = reihfolg;
        }
    }
}
