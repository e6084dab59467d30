using System;

namespace QuaroVio.Allgemein.BasisKlassen
{
    /// <summary>
    /// Zeitraum von Start bis End (beide einschließlich, tageweise verglichen).
    /// </summary>
    public class KalenderDatumRange
    {
        private DateTime _start;
        private DateTime _end;

        public DateTime Start => _start;

        public DateTime End => _end;

        public KalenderDatumRange(DateTime start, DateTime end)
        {
            _start = start;
            _end = end;
        }
    }
}
