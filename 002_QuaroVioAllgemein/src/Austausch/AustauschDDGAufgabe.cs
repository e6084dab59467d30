/*
 * A WCF message contract that carries one DDG task. artAnerkennung travels as a SOAP header and
 * the other two values as ordered body parts. The constructor is the only way shown to fill all
 * three.
 */
using System;
using System.ServiceModel;

namespace QuaroVio.Allgemein.Austausch
{
    [MessageContract]
    public class AustauschDDGAufgabe
    {
        private string _artAnerkennung;
        private string _stufeAnerkennung;
        private DateTime _datumBezugBerechnung;

        /// <summary>
        /// MustUnderstand = true sets the SOAP mustUnderstand flag, so a receiver that does not
        /// process this header rejects the message.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string artAnerkennung
        {
            get => _artAnerkennung;
            set => _artAnerkennung = value;
        }

        /// <summary>
        /// Body parts are written in Order: stufeAnerkennung first, then datumBezugBerechnung.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public string stufeAnerkennung
        {
            get => _stufeAnerkennung;
            set => _stufeAnerkennung = value;
        }

        [MessageBodyMember(Order = 2)]
        public DateTime datumBezugBerechnung
        {
            get => _datumBezugBerechnung;
            set => _datumBezugBerechnung = value;
        }

        /// <summary>
        /// Assigns through the properties, which store the values unchanged.
        /// </summary>
        public AustauschDDGAufgabe(string anerkennungArt, string stufe, DateTime bezug)
        {
            artAnerkennung = anerkennungArt;
            stufeAnerkennung = stufe;
            datumBezugBerechnung = bezug;
        }
    }
}
