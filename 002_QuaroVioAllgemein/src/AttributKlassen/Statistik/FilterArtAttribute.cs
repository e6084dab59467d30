/*
 * Carries one artFilterung value, set by the constructor, that tags a class, method, property or
 * field with a kind of filtering. Unlike FilterAttribute, it may also be placed on classes and
 * methods.
 */
using System;

using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenStatistik;

namespace QuaroVio.Allgemein.AttributKlassen.Statistik
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class FilterArtAttribute : Attribute
    {
        private artFilterung _filterungArt;

        public artFilterung filterungArt { get { return _filterungArt; } set { _filterungArt = value; } }
        
        public FilterArtAttribute(artFilterung artFilterung)
        {
            filterungArt = artFilterung;
        }
    }
}
