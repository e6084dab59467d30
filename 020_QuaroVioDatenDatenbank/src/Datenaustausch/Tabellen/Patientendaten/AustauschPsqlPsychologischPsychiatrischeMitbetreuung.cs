/*
 * PsychologischPsychiatrischeMitbetreuung exchange object: the inherited database information plus
 * a DateTime and an int parameter, which default to DateTime.MinValue and 0 when unassigned.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;
using System;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{/// <summary>
/// Psychologische/-psychiatrische Mitbetreuung
/// </summary>
    public class AustauschPsqlPsychologischPsychiatrischeMitbetreuung : DatenaustauschPsqlBasis
    {

        public DateTime Parameter1 { get; set; }
        public int Parameter2 { get; set; }






    }
}
