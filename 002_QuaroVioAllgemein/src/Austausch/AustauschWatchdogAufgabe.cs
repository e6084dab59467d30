/*
 * WCF message contract whose only body member is a reference date. That date is filled on
 * construction from a nullable date converted by Umrechner.
 */
using System;
using System.ServiceModel;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Allgemein.Austausch
{
    [MessageContract]
    public class AustauschWatchdogAufgabe
    {
        private DateTime _datumBezugBerechnung;

        [MessageBodyMember(Order = 1)]
        public DateTime datumBezugBerechnung
        {
            get { return _datumBezugBerechnung; }
            set { _datumBezugBerechnung = value; }
        }
        /// <summary>
        /// There is no parameterless constructor, and a null bezug is handled by the converter.
        /// </summary>
        public AustauschWatchdogAufgabe(DateTime? bezug)
        {
            this.datumBezugBerechnung = Umrechner.datetimeNullableToDatetime(bezug);
        }
    }
}
