/*
 * Exposes administrative database functions as a service: listing signatures, recording failed
 * logins, and locking or unlocking users. Each user-related call creates its own
 * Benutzerverwaltung for the given signature and disposes it when done.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Datenbank.Verwaltung.Datenbankfunktionen;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using System;
using System.Collections.Generic;
using System.ServiceModel;


namespace QuaroVio.Server.Datenbank.Kommunikation
{
    /// <summary>
    /// PerSession gives each client session its own instance, and Multiple lets calls on that
    /// instance run concurrently. The class keeps no fields, so those concurrent calls share no
    /// state of their own.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Datenbankverwaltung : IDatenbankVerwaltung
    {
        #region Funktionen
        public string info()
        {
            return String.Format("Das ist ein Test {0}", DateTime.Now);
        }
        public List<(string nameSignatur, string beschreibung)> LadeSignaturen()
        {
            return new DatenbankSignaturen().LadeListeSignaturen();
        }
        public bool ProtokolliereFehlanmeldungUndSperreAnwender(Signatur signatur, string nameBenutzerDPV, int idBenutzerDPV, string nameBenutzerWindows, string namePC, DateTime zeitpunkt)
        {
            // The using block disposes the Benutzerverwaltung even when the call throws, and the
            // returned bool is passed through as it is.
            using (Benutzerverwaltung benutzerverwaltung = new Benutzerverwaltung(signatur))
            {
                return benutzerverwaltung.ProtokolliereFehlanmeldungUndSperreAnwender(nameBenutzerDPV, idBenutzerDPV, nameBenutzerWindows, namePC, zeitpunkt);
            }
        }
        public void EntsperreAnwender(Signatur signatur, int idBenutzerDPV)
        {
            using (Benutzerverwaltung benutzerverwaltung = new Benutzerverwaltung(signatur))
            {
                benutzerverwaltung.EntsperreAnwender(idBenutzerDPV);
            }
        }
        public void LoescheAlteEintraegeFehlanmeldungen(Signatur signatur)
        {
            using (Benutzerverwaltung benutzerverwaltung = new Benutzerverwaltung(signatur))
            {
                benutzerverwaltung.LoescheAlteEintraegeFehlanmeldungen();
            }
        }
        #endregion
    }
}
