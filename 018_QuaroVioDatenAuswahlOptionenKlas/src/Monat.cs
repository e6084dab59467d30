/*
 * Month options, each with a day count and a quarter, are read from the XML source
 * "Allgemein.Monate" into a MonatsListe without filtering or sorting. February's day count is
 * adjusted only when setzeTageFebruar is called with a year. MonatsListe forwards that call to its
 * months until the first one reports being February.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
   [CollectionDataContract(Name = "optionenMonat", Namespace = "")]
   public class MonatsListe : List<Monat>
   {
      #region public-Methoden
      public MonatsListe()
      {}

      public void setzeTageFebruar(int jahresZahl)
      {
         foreach (Monat monat in this)
         {
            // The loop stops at the first month that reports being February, so only one entry is
            // changed even if several carry schluessel 2.
            if (monat.setzeTageFebruar(jahresZahl))
            {
               break;
            }
         }
      }
      #endregion
   }


   [DataContract(Name = "optionMonat", Namespace = "")]
   public class Monat : QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
   {
      private int _anzahlTage;
      private int _quartal;
      [DataMember(Name = "anzahltage", Order = 1)]
      public int anzahlTage
      {
         get
         {
            return _anzahlTage;
         }
         set
         {
            _anzahlTage = value;
         }
      }
      [DataMember(Name = "quartal", Order = 2)]
      public int quartal
      {
         get
         {
            return _quartal;
         }
         set
         {
            _quartal = value;
         }
      }

      #region public-Methoden
      public Monat()
      {}

      public bool setzeTageFebruar(int jahresZahl)
      {
         bool istFebruar;

         istFebruar = false;

         // February is recognised by schluessel 2. Any other month is left unchanged and reports
         // false.
         if (schluessel == 2)
         {
            istFebruar = true;
            // DateTime.IsLeapYear: 2024 gives 29 days, 2000 gives 29, and 1900 gives 28 because
            // century years must be divisible by 400. Years outside 1 to 9999 throw
            // ArgumentOutOfRangeException.
            if(DateTime.IsLeapYear(jahresZahl).Equals(true))
            {
               anzahlTage = 29;
            }
            else
            {
               anzahlTage = 28;
            }
         }

         return istFebruar;
      }

      public static MonatsListe ladeMonate()
      {
         DatenbehaelterXml<MonatsListe, Monat> ladeAuswahlOptionen;

         ladeAuswahlOptionen = new DatenbehaelterXml<MonatsListe, Monat>();
         ladeAuswahlOptionen.xmlDatei = "Allgemein.Monate";

         return ladeAuswahlOptionen.ladeListe();
      }
      #endregion
   }

}
