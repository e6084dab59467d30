/*
 * A mutable column/row pair with value equality, usable for comparing or keying grid cells.
 */
namespace QuaroVio.Allgemein.BasisKlassen
{
    public class GridPosition
    {
        private int _spalte;
        public int spalte
        {
            get { return _spalte; }
            set { _spalte = value; }
        }

        private int _zeile;
        public int zeile
        {
            get { return _zeile; }
            set { _zeile = value; }
        }

        public GridPosition() : this(0, 0)
        { }

        public GridPosition(int Spalte, int Zeile)
        {
            spalte = Spalte;
            zeile = Zeile;
        }

        /// <summary>
        /// Two positions are equal only when column and row both match; null or any other type
        /// yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            GridPosition other = obj as GridPosition;
            if (other != null && spalte == other.spalte && zeile == other.zeile)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// XOR makes swapped positions collide: (1,2) and (2,1) both hash to 3, and any (n,n)
        /// hashes to 0. The fields are settable, so a position must not be changed while it is used
        /// as a dictionary key or set entry.
        /// </summary>
        public override int GetHashCode()
        {
            return spalte.GetHashCode() ^ zeile.GetHashCode();
        }
    }
}
