/*
 * Compares processes by process Id, so separate Process objects for the same process count as
 * equal. GetHashCode throws on null.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace QuaroVio.Allgemein.BasisKlassen.Vergleiche
{
    public class ProzessVergleich : IEqualityComparer<Process>
    {
        public bool Equals(Process x, Process y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }
            return x.Id.Equals(y.Id);
        }
        public int GetHashCode(Process obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
