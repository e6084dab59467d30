/*
 * Holds one patient row as a DataContract DTO whose members are mostly strings, with pat_nr and
 * auf_dat as the only non-nullable members. Apart from those two, only dauer, sch_nicht, schuldat
 * and nachsorge are value types, and each is wrapped in Nullable so it can be nil.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class schulungDTO : DTOTabelleBasis
    {
        /// <summary>
        /// The contract places no limit on these strings, so any length or content, including null
        /// or empty, passes serialization unchanged. Callers must check for allowed values
        /// themselves.
        /// </summary>
        [DataMember]
        public string anpass_th { get; set; }

        [DataMember]
        public DateTime auf_dat { get; set; }

        [DataMember]
        public string barfuss { get; set; }

        [DataMember]
        public string bewegung { get; set; }

        [DataMember]
        public string bgat { get; set; }

        [DataMember]
        public string botleben { get; set; }

        /// <summary>
        /// dauer is a Nullable&lt;int&gt; rather than a string like its neighbours, so a peer
        /// sending non-numeric text here fails to deserialize instead of having the text stored
        /// as-is.
        /// </summary>
        [DataMember]
        public Nullable<int> dauer { get; set; }

        [DataMember]
        public string delfin { get; set; }

        [DataMember]
        public string diab_empf { get; set; }

        [DataMember]
        public string diamand { get; set; }

        [DataMember]
        public string disko { get; set; }

        [DataMember]
        public string eigenes { get; set; }

        [DataMember]
        public string eltheck { get; set; }

        [DataMember]
        public string eltlang { get; set; }

        [DataMember]
        public string erlebnis { get; set; }

        [DataMember]
        public string flash { get; set; }

        [DataMember]
        public string fuehrers { get; set; }

        [DataMember]
        public string fusspflege { get; set; }

        [DataMember]
        public string gedimuk { get; set; }

        [DataMember]
        public string ges_essen { get; set; }

        [DataMember]
        public string gewichtred { get; set; }

        [DataMember]
        public string grundlagen { get; set; }

        [DataMember]
        public string hyp_empf { get; set; }

        [DataMember]
        public string hyp_schul { get; set; }

        [DataMember]
        public string hypoglyk { get; set; }

        [DataMember]
        public string hypos { get; set; }

        [DataMember]
        public string hypowahrne { get; set; }

        [DataMember]
        public string initial { get; set; }

        [DataMember]
        public string jugfrei { get; set; }

        [DataMember]
        public string jughann { get; set; }

        [DataMember]
        public string kindbetsch { get; set; }

        [DataMember]
        public string kindjan { get; set; }

        [DataMember]
        public string komplikat { get; set; }

        [DataMember]
        public string linda { get; set; }

        [DataMember]
        public string medias { get; set; }

        /// <summary>
        /// nachsorge is three-state, and null stays distinct from false after a round trip.
        /// </summary>
        [DataMember]
        public Nullable<bool> nachsorge { get; set; }

        [DataMember]
        public int pat_nr { get; set; }

        [DataMember]
        public string prakt_ueb { get; set; }

        [DataMember]
        public string primas { get; set; }

        [DataMember]
        public string psych_them { get; set; }

        [DataMember]
        public string pump_schul { get; set; }

        [DataMember]
        public string rauchen { get; set; }

        [DataMember]
        public string sch_art { get; set; }

        [DataMember]
        public string sch_komm { get; set; }

        /// <summary>
        /// sch_nicht is the only int among the sch_ names; sch_art, sch_komm and sch_von are
        /// strings.
        /// </summary>
        [DataMember]
        public Nullable<int> sch_nicht { get; set; }

        [DataMember]
        public string sch_von { get; set; }

        [DataMember]
        public string schulart { get; set; }

        /// <summary>
        /// schuldat is nullable, unlike auf_dat, so a row may carry its auf_dat without any
        /// schuldat.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> schuldat { get; set; }

        [DataMember]
        public string selbstkont { get; set; }

        [DataMember]
        public string sgs { get; set; }

        [DataMember]
        public string signatur { get; set; }

        [DataMember]
        public string spectrum { get; set; }

        [DataMember]
        public string subito { get; set; }

        [DataMember]
        public string zi1 { get; set; }

        [DataMember]
        public string zi2mins { get; set; }

        [DataMember]
        public string zi2oins { get; set; }

        /// <summary>
        /// zoliakie is last in alphabetical order, so it is the final member of this class that the
        /// serializer writes.
        /// </summary>
        [DataMember]
        public string zoliakie { get; set; }


    }
}
