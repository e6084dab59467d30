/*
 * Computes a smoothing cubic spline for a list of points and samples it at 1000 evenly spaced x
 * values. erstelleSpline stores the points and weight in fields. splineAnnaeherung builds and
 * solves a five-band linear system for the quadratic coefficient at each interior knot and derives
 * the remaining coefficients. erstelleKubisch then evaluates the piecewise cubic. The steps share
 * _listePunkte, _gewichtung and _x, so they must run in that order, and every call overwrites the
 * previous state. Points must be in ascending x order with distinct x values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OxyPlot;

namespace QuaroVio.Allgemein.Funktionen.Grafiken;

public class AnnaeherungSpline
{
    private IList<ScreenPoint> _ergebnis;

    private IList<ScreenPoint> _listePunkte;
    /// <summary>
    /// Koordinaten vektor
    /// </summary>
    private double[] _x;
    /// <summary>
    /// Every smoothing term below is scaled by 6/_gewichtung or 2/_gewichtung.
    /// </summary>
    private double _gewichtung;

    /// <summary>
    /// Annäherungs-Spline erstellen
    /// </summary>
    /// <param name="ListePunkte">Punkte-Liste</param>
    /// <param name="gewichtung">
    /// Je größer Gewichtung, desto weiter das Ergebnis-Spline von den Punkte-Liste-Punkte
    /// entfernt.
    /// </param>
    /// <returns>Ergebnis-Liste</returns>
    public IList<ScreenPoint> erstelleSpline(IList<ScreenPoint> ListePunkte, double gewichtung)
    {
        _listePunkte = ListePunkte;
        _gewichtung = gewichtung;

        double[,] Mc = splineAnnaeherung();

        erstelleKubisch(Mc);

        return _ergebnis;
    }

    private double[,] splineAnnaeherung()
    {
        int numpts;

        // Row i holds a, b, c, d of a + b·t + c·t² + d·t³, with t measured from knot i; the last
        // row only fills a and c.
        double[,] Msc = new double[_listePunkte.Count, 4];
        // Needs at least three points; with exactly three the solver handles the single row
        // directly.
        double[,] Ms = new double[_listePunkte.Count - 2, 5];
        double[] B = new double[_listePunkte.Count - 2];
        _x = new double[_listePunkte.Count - 2];
        double[] H = new double[_listePunkte.Count - 1];
        double[] Px = new double[_listePunkte.Count];
        double[] Py = new double[_listePunkte.Count];

        Px[0] = _listePunkte[0].X; ;
        Py[0] = _listePunkte[0].Y;

        for (numpts = 1; numpts < _listePunkte.Count; numpts++)
        {
            Px[numpts] = _listePunkte[numpts].X;
            Py[numpts] = _listePunkte[numpts].Y;
            H[numpts - 1] = Px[numpts] - Px[numpts - 1];
        }

        // Row numpts belongs to interior point numpts+1; Ms columns 0 to 4 are the diagonals at
        // offsets -2 to +2, set to zero where they would fall outside the matrix. With five points
        // (three rows), row 0 lacks -2 and -1, row 1 lacks +2, and row 2 lacks +1 and +2.
        for (numpts = 0; numpts <= _listePunkte.Count - 3; numpts++)
        {
            // Three times the change of slope at the middle point, e.g. (0,0),(1,1),(2,0) gives
            // 3·((0-1)/1-(1-0)/1) = -6.
            B[numpts] = 3 * ((Py[numpts + 2] - Py[numpts + 1]) / H[numpts + 1] - (Py[numpts + 1] - Py[numpts]) / H[numpts]);
            if (numpts < 2) Ms[numpts, 0] = 0;
            else Ms[numpts, 0] = 6 / _gewichtung / H[numpts - 1] / H[numpts];
            if (numpts < 1) Ms[numpts, 1] = 0;
            else Ms[numpts, 1] = H[numpts] - 6 / _gewichtung / H[numpts] * (1 / H[numpts - 1] + 1 / H[numpts]) - 6 / _gewichtung / H[numpts] * (1 / H[numpts] + 1 / H[numpts + 1]);
            Ms[numpts, 2] = 2 * (H[numpts] + H[numpts + 1]) + 6 / _gewichtung / H[numpts] / H[numpts] + 6 / _gewichtung *
                            (1 / H[numpts] + 1 / H[numpts + 1]) * (1 / H[numpts] + 1 / H[numpts + 1]) +
                            6 / _gewichtung / H[numpts + 1] / H[numpts + 1];
            if (numpts > _listePunkte.Count - 4) Ms[numpts, 3] = 0;
            else Ms[numpts, 3] = H[numpts + 1] - 6 / _gewichtung / H[numpts + 1] * (1 / H[numpts] + 1 / H[numpts + 1]) - 6 / _gewichtung / H[numpts + 1] * (1 / H[numpts + 1] + 1 / H[numpts + 2]);
            if (numpts > _listePunkte.Count - 5) Ms[numpts, 4] = 0;
            else Ms[numpts, 4] = 6 / _gewichtung / H[numpts + 1] / H[numpts + 2];
        }

        if (!loeseMatrix(Ms, B, _listePunkte.Count - 2)) return null;

        // End points get c = 0; the interior c values come from _x.
        Msc[0, 2] = 0;
        for (numpts = 1; numpts <= _listePunkte.Count - 2; numpts++)
        {
            Msc[numpts, 2] = _x[numpts - 1];
        }

        Msc[_listePunkte.Count - 1, 2] = 0;
        Msc[0, 0] = Py[0] + 2 / _gewichtung / H[0] * (Msc[0, 2] - Msc[1, 2]);
        for (numpts = 1; numpts <= _listePunkte.Count - 2; numpts++)
        {
            Msc[numpts, 0] = Py[numpts] - 2 / _gewichtung * (Msc[numpts - 1, 2] / H[numpts - 1] -
                                                             Msc[numpts, 2] * (1 / H[numpts - 1] + 1 / H[numpts]) +
                                                             Msc[numpts + 1, 2] / H[numpts]);
        }

        Msc[_listePunkte.Count - 1, 0] = Py[_listePunkte.Count - 1] - 2 / _gewichtung / H[_listePunkte.Count - 2] * (Msc[_listePunkte.Count - 2, 2] - Msc[_listePunkte.Count - 1, 2]);
        // The slope and cubic coefficient of each segment follow from a and c at its two ends.
        for (numpts = 0; numpts <= _listePunkte.Count - 2; numpts++)
        {
            Msc[numpts, 1] = (Msc[numpts + 1, 0] - Msc[numpts, 0]) / H[numpts] - H[numpts] / 3 * (Msc[numpts + 1, 2] + 2 * Msc[numpts, 2]);
            Msc[numpts, 3] = (Msc[numpts + 1, 2] - Msc[numpts, 2]) / 3 / H[numpts];
        }

        return Msc;
    }

    /// <summary>
    /// Uses a step of (lastX - firstX)/999 so the 1000 samples run from the first to the last
    /// point, e.g. x from 0 to 10 gives a step of about 0.01001.
    /// </summary>
    private void erstelleKubisch(double[,] sc)
    {
        _ergebnis = new List<ScreenPoint>();

        double pintstep, xKoord, powx, yKoord, Xmin;
        int pintervals;
        int i;
        pintervals = 1000;
        i = 0;
        Xmin = _listePunkte[0].X;
        pintstep = (_listePunkte[_listePunkte.Count - 1].X - Xmin) / (pintervals - 1);
        for (int numpts = 0; numpts < pintervals; numpts++)
        {
            xKoord = Xmin + numpts * pintstep;
            // Forward-only scan to the segment containing xKoord; i stops at Count-2, so the last
            // sample uses the final segment.
            while ((xKoord >= _listePunkte[i + 1].X) && ((i < _listePunkte.Count - 2)))
            {
                i++;
            }

            powx = xKoord - _listePunkte[i].X;
            yKoord = (((sc[i, 3] * powx) + sc[i, 2]) * powx + sc[i, 1]) * powx + sc[i, 0];
            _ergebnis.Add(new ScreenPoint(xKoord, yKoord));
        }
    }

    /// <summary>
    /// Elimination without pivoting: m1 column 0 keeps the pivots, columns 1 and 2 the normalised
    /// upper bands, column 3 the reduced first lower band, and column 4 the forward-substituted
    /// values one row down, so m1[k+1,4] belongs to row k. Returns false on an exactly zero pivot,
    /// leaving _x incomplete.
    /// </summary>
    private bool loeseMatrix(double[,] m, double[] r, int n)
    {
        int k;
        double[,] m1 = new double[n + 1, 5];

        m1[0, 0] = m[0, 2];
        if (m1[0, 0] == 0) return false;
        if (n == 1)
        {
            _x[0] = r[0] / m1[0, 0];
            return true;
        }
        m1[0, 1] = m[0, 3] / m1[0, 0];
        m1[0, 2] = m[0, 4] / m1[0, 0];
        m1[1, 3] = m[1, 1];
        m1[1, 0] = m[1, 2] - m1[1, 3] * m1[0, 1];
        if (m1[1, 0] == 0) return false;
        m1[1, 1] = (m[1, 3] - m1[1, 3] * m1[0, 2]) / m1[1, 0];
        m1[1, 2] = m[1, 4] / m1[1, 0];

        for (k = 2; k < n; k++)
        {
            m1[k, 3] = m[k, 1] - m[k, 0] * m1[k - 2, 1];
            m1[k, 0] = m[k, 2] - m[k, 0] * m1[k - 2, 2] - m1[k, 3] * m1[k - 1, 1];
            if (m1[k, 0] == 0) return false;
            m1[k, 1] = (m[k, 3] - m1[k, 3] * m1[k - 1, 2]) / m1[k, 0];
            m1[k, 2] = m[k, 4] / m1[k, 0];
        }

        // Zero placeholder that lets the k = 1 step read m1[k-1,4] like every later row.
        m1[0, 4] = 0;
        m1[1, 4] = r[0] / m1[0, 0];
        for (k = 1; k < n; k++)
        {
            m1[k + 1, 4] = (r[k] - m[k, 0] * m1[k - 1, 4] - m1[k, 3] * m1[k, 4]) / m1[k, 0];
        }

        // Back substitution from the last unknown upward; each one depends on the next two.
        _x[n - 1] = m1[n, 4];
        _x[n - 2] = m1[n - 1, 4] - m1[n - 2, 1] * _x[n - 1];

        for (k = n - 3; k >= 0; k--)
        {
            _x[k] = m1[k + 1, 4] - m1[k, 1] * _x[k + 1] - m1[k, 2] * _x[k + 2];
        }

        return true;
    }

    public List<DataPoint> erstelleSpline(IList<DataPoint> punkteListe, double gewichtung)
    {
        List<ScreenPoint> screenPunkte = punkteListe.Select(p => new ScreenPoint(p.X, p.Y)).ToList();
        IList<ScreenPoint> mSplinePunkte = erstelleSpline(screenPunkte, gewichtung);
        List<DataPoint> mSplinePointsDp = new List<DataPoint>(mSplinePunkte.Count);
        foreach (ScreenPoint screenPoint in mSplinePunkte)
        {
            mSplinePointsDp.Add(new DataPoint(screenPoint.X, screenPoint.Y));
        }

        return mSplinePointsDp;

    }
}
