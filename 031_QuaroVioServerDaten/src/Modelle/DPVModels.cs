/*
 * Declares two DPVModel subclasses that add only a constructor passing verbindung straight to the
 * DPVModel constructor. DPVModelEigeneMaskenBasis is the type that
 * DPVModelEigeneMaskeKlassendefinition reports as BasisKlasse.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;


using QuaroVio.Server.Daten.Datenbank.Tabellen.Sensordaten;
using System.Data.Common;
using System.Data.Entity;


namespace QuaroVio.Server.Daten.Modelle
{
    public class DPVModelEigeneMaskenBasis : DPVModel      // Basis um auf die Eigenen Masken zugreifen zu können
    {
        public DPVModelEigeneMaskenBasis(string verbindung)
            : base(verbindung)
        {
                
        }
    }


    public class DPVModelSensordaten : DPVModel      //Sensordaten
    {
        public DPVModelSensordaten(string verbindung)
            : base(verbindung)
        {

        }

    }



}
