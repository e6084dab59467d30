/*
 * Supplies the texts for one field of a comparison between an imported and an existing value: a
 * caption, labels for both values, and labels for keeping or replacing the existing one. All texts
 * are produced when the attribute instance is created, from dictionary keys passed through
 * SprachDateien.ladeZeichenKetten. The richer constructors also fill templates through
 * ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung, using labels resolved earlier in the
 * same constructor. The wbSchluessel properties offer a second route, since assigning one stores
 * the key and recomputes the matching label.
 */
using System;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;


namespace QuaroVio.Allgemein.AttributKlassen.Patiententransfer
{
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class DatenabgleichBeschriftungAttribute : Attribute
    {
        /// <summary>
        /// These key fields are written only through the wbSchluessel properties; no constructor
        /// touches them, so otherwise they remain null.
        /// </summary>
        private string _wbSchluesselImport;
        private string _wbSchluesselBestehend;
        private string _wbSchluesselBestehendBehalten;
        private string _wbSchluesselBestehendErsetzen;

        private string _bezeichnungImport;
        private string _bezeichnungBestehend;
        private string _bezeichnungBestehendBehalten;
        private string _bezeichnungBestehendErsetzen;

        /// <summary>
        /// Setting the key also recomputes bezeichnungImport. Named attribute arguments are applied
        /// after the constructor runs, so this setter replaces any label the constructor produced.
        /// </summary>
        public string wbSchluesselImport {
            get { return _wbSchluesselImport; }
            set
            {
                _wbSchluesselImport = value;
                bezeichnungImport = SprachDateien.ladeZeichenKetten(value);
            }
        }
        public string wbSchluesselBestehend {
            get { return _wbSchluesselBestehend; }
            set
            {
                _wbSchluesselBestehend = value;
                bezeichnungBestehend = SprachDateien.ladeZeichenKetten(value);
            }
        }
        public string wbSchluesselBestehendBehalten {
            get { return _wbSchluesselBestehendBehalten; }
            set
            {
                _wbSchluesselBestehendBehalten = value;
                bezeichnungBestehendBehalten = SprachDateien.ladeZeichenKetten(value);
            }
        }
        public string wbSchluesselBestehendErsetzen {
            get { return _wbSchluesselBestehendErsetzen; }
            set
            {
                _wbSchluesselBestehendErsetzen = value;
                bezeichnungBestehendErsetzen = SprachDateien.ladeZeichenKetten(value);
            }
        }


        /// <summary>
        /// Assigning a label directly leaves the matching key field unchanged.
        /// </summary>
        public string bezeichnungImport { get { return _bezeichnungImport; } set { _bezeichnungImport = value; } }
        public string bezeichnungBestehend { get { return _bezeichnungBestehend; } set { _bezeichnungBestehend = value; } }
        public string bezeichnungBestehendBehalten { get { return _bezeichnungBestehendBehalten; } set { _bezeichnungBestehendBehalten = value; } }
        public string bezeichnungBestehendErsetzen { get { return _bezeichnungBestehendErsetzen; } set { _bezeichnungBestehendErsetzen = value; } }


        public string Beschriftung { get { return _beschriftung; } set { _beschriftung = value; } }
        /// <summary>
        /// Starts as an empty string, so after the parameterless constructor Beschriftung is
        /// non-null while all labels and keys are null.
        /// </summary>
        private string _beschriftung = string.Empty;


        public DatenabgleichBeschriftungAttribute()
        {

        }

        /// <summary>
        /// Only the caption is resolved here; all four labels stay null.
        /// </summary>
        public DatenabgleichBeschriftungAttribute(string wbSchluesselBeschriftung)
        {
            Beschriftung = SprachDateien.ladeZeichenKetten(wbSchluesselBeschriftung);
        }

        /// <summary>
        /// The caption and both value labels come straight from keys; the keep and replace labels
        /// stay null.
        /// </summary>
        public DatenabgleichBeschriftungAttribute(string wbSchluesselBeschriftung, string wbEintragBestehend, string wbEintragimport)
        {
            Beschriftung = SprachDateien.ladeZeichenKetten(wbSchluesselBeschriftung);
            bezeichnungBestehend = SprachDateien.ladeZeichenKetten(wbEintragBestehend);
            bezeichnungImport = SprachDateien.ladeZeichenKetten(wbEintragimport);
        }


        public DatenabgleichBeschriftungAttribute(string wbSchluesselBeschriftung, string wbEintragBestehend, string wbEintragimport, string wbEintragBestehendBehalten)
        {
            Beschriftung = SprachDateien.ladeZeichenKetten(wbSchluesselBeschriftung);
            bezeichnungBestehend = SprachDateien.ladeZeichenKetten(wbEintragBestehend);
            bezeichnungImport = SprachDateien.ladeZeichenKetten(wbEintragimport);

            // Fills the template named by wbEintragBestehendBehalten with the existing-value label
            // that was just resolved, so the assignments above must run first.
            bezeichnungBestehendBehalten = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbEintragBestehendBehalten, bezeichnungBestehend);
            bezeichnungBestehendErsetzen = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbEintragBestehendBehalten, bezeichnungImport);
        }

        /// <summary>
        /// One template, wbEintrag, yields both value labels: it is filled once with the resolved
        /// existing-side text and once with the import-side text. The keep and replace labels are
        /// then built from those finished labels, so the first pair of assignments must come before
        /// the second.
        /// </summary>
        public DatenabgleichBeschriftungAttribute(string wbSchluesselBeschriftung, string wbEintrag, string wbErsetzungBestehend, string wbErsetzungImport, string wbEintragBestehendBehalten, string wbEintragBestehendErsetzen)
        {
            Beschriftung = SprachDateien.ladeZeichenKetten(wbSchluesselBeschriftung);

            bezeichnungBestehend = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbEintrag, SprachDateien.ladeZeichenKetten(wbErsetzungBestehend));
            bezeichnungImport = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbEintrag, SprachDateien.ladeZeichenKetten(wbErsetzungImport));

            bezeichnungBestehendBehalten = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbEintragBestehendBehalten, bezeichnungBestehend);
            bezeichnungBestehendErsetzen = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbEintragBestehendErsetzen, bezeichnungImport);

        }
    }
}
