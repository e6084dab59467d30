using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System
{
    /// <summary>
    /// Klasse Tabelle DatenaustauschPgsqlEinheitParameter
    /// </summary>
    public class AustauschPsqlEinheitParameter : DatenaustauschPsqlBasis
    {
        /// <summary>
        /// Together with Parameter2 this identifies one row; both default to 0 and null.
        /// </summary>
        private int mE_Parameter1;
        /// <summary>
        /// A string key part that stays null until set, while Parameter1 defaults to 0.
        /// </summary>
        private string mE_Parameter2;

        /// <summary>
        /// FK aus Einheitendefinition, FK id
        /// </summary>
        public int Parameter1
        {
            get
            {
                return (mE_Parameter1);
            }
            set
            {
                mE_Parameter1 = value;
            }
        }

        /// <summary>
        /// FK aus Parameter, FK kongitext
        /// </summary>
        public string Parameter2
        {
            get
            {
                return (mE_Parameter2);
            }
            set
            {
                mE_Parameter2 = value;
            }
        }
    }
}
