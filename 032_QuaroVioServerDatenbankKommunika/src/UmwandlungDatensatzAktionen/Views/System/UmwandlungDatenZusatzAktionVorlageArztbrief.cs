/*
 * Marks each doctor's-letter template DTO with whether its file exists under the configured data
 * folder for the caller's signature.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.System;
using QuaroVio.Server.Daten.Kommunikation.Views.System;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;
using System.IO;

namespace QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen.Views.System
{
    public class UmwandlungDatenZusatzAktionVorlageArztbrief : UmwandlungDatenZusatzAktion<uebersicht_vorlagen_arztbriefDBO, uebersicht_vorlagen_arztbriefDTO>
    {
        private readonly string _pfadDatenDatenbank;
        public UmwandlungDatenZusatzAktionVorlageArztbrief(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
            : base(signatur)
        {
            string pfadDokumententbankDateien = Konfiguration.ladeEinstellung("DirectoryPath");
            // Computed once per instance. Example: a DirectoryPath of X, a signature folder of S
            // and a vrlpfad of v.docx give the path X\Datenbank\Daten\S\v.docx.
            _pfadDatenDatenbank = Path.Combine(pfadDokumententbankDateien, "Datenbank\\Daten");
        }
        public override void ZusatzAktionUmwandlung(uebersicht_vorlagen_arztbriefDBO quellDBO, uebersicht_vorlagen_arztbriefDTO zielDTO)
        {
            // File.Exists returns false instead of throwing for missing files or invalid paths.
            // Path.Combine throws on a null part, and it drops the earlier parts if vrlpfad is a
            // rooted path.
            zielDTO.vorlage_vorhanden = File.Exists(Path.Combine(_pfadDatenDatenbank, _signatur.HoleOrdnerSignatur(), quellDBO.vrlpfad));
        }
    }
}
