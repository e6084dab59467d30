/*
 * Shows the licence agreement modally in two modes: one asks for acceptance and reports the
 * signature flag, the other only displays the stored agreement and reports a print request.
 */
using System;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufAnzeigeLizenzvertrag
    {
        public Tuple<bool, bool> bestaetigungLizenzvertrag(Lizenzvertrag lizenz)
        {
            var vmLizenz = new VmLizenzvertrag(lizenz);
            new FnstrLizenzvertrag()
            {
                DataContext = vmLizenz,
            }.ShowDialog();

            // A window closed with no result counts as neither accepted nor signed; otherwise
            // Item1 is true unless the agreement was rejected, and Item2 carries
            // signaturEingespielt.
            if (vmLizenz.dialogErgebnis == null) 
                return new Tuple<bool, bool>(false, false);
            return new  Tuple<bool, bool>(!vmLizenz.lizenzvertragAbgelehnt(), vmLizenz.signaturEingespielt);
        }

        public bool anzeigeLizenzvertrag()
        {
            var vmLizenz = new VmLizenzvertragAnzeige(Lizenzvertrag.holeLizenzvertrag());
            new FnstrLizenzvertrag()
            {
                DataContext = vmLizenz,
            }.ShowDialog();

            return vmLizenz.druckauftrag;
        }
    }
}
