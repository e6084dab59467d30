/*
 * Carries the start and end of a calendar date range; both are read-only after construction, and
 * nothing checks that start precedes end.
 */
using System;

namespace QuaroVio.Allgemein.BasisKlassen
{
    public class KalenderDatumRangeChangingEventArgs : EventArgs
    {
        private DateTime _start;
        private DateTime _end;

        public DateTime Start => _start;

        public DateTime End => _end;

        public KalenderDatumRangeChangingEventArgs(DateTime start, DateTime end)
        {
            _start = start;
            _end = end;
        }
    }
}
