/*
 * Holds one row of the diabetik table as a data contract for DataContractSerializer. Every column
 * is a public auto-property marked DataMember with no Name or Order. The serialized names are
 * therefore the property names, and after any members that DTOTabelleBasis contributes they are
 * written alphabetically, which is also the order declared here. The class only carries values: no
 * member validates, derives or relates to another. Nullable value types mark columns that may be
 * empty, and strings may be null.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// Data Transfer Object für die Tabelle diabetik
    /// </summary>
    /// <remarks>Coodegeneration</remarks>
	[DataContract]
	public class diabetikDTO : DTOTabelleBasis
	{
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string adr_notiz 
        { 
            // No length or format check happens in this class, so any string, or null, is accepted
            // and serialized as given.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string adrzusatz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? aktp_dat 
        { 
            // DateTime? rather than DateTime, so an unset date is null (nil on the wire) instead
            // of DateTime.MinValue.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string aktp_fuz 
        { 
            // Declared next to aktp_dat, but the class does not link the two: setting one leaves
            // the other untouched.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? ba_id 
        { 
            // int?, so a missing id stays null and 0 is an ordinary stored value, not a marker for
            // absence.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string checksumme 
        { 
            // Only stored and passed on. Nothing here computes or verifies it, so after another
            // property changes it keeps its old value until a caller sets a new one.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? checkval 
        { 
            // Like checksumme, this is only carried: no member of this class derives it from the
            // other properties.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string chronkrank 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string coachkey 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? dia_dat 
        { 
            // Another nullable date. diadatfuz below is a separate string member, not a formatted
            // copy of this value.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string diab_typ 
        { 
            // The class defines no allowed values here, so any text or null passes through
            // unchanged.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string diadatfuz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string dmp 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? dmp_dat 
        { 
            // Nullable like the other dates. It is independent of dmp and dmp_num, which may be
            // set while this stays null, or the other way round.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string dmp_num 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string dpass_ausg 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string dpvkey 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string email 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string fqsdpatnr 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? geb_dat 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? geb_gew 
        { 
            // A whole-number int?, so a fractional value cannot be held here. geb_lange next to it
            // is a double? and can hold one.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public double? geb_lange 
        { 
            // double? keeps fractions, but as binary floating point a decimal such as 0.1 is
            // stored only approximately, so exact equality checks on it can fail.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string geb_name 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string geschl 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? grad_behin 
        { 
            // int?, so null means no value and 0 is a real value.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string gueltigvon 
        { 
            // Held as text rather than as one of the DateTime? members, so no type check
            // constrains what it contains.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string handy 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hla_a_1 
        { 
            // First of the _1/_2 string pairs for a, b, c, dq and dr. Each of these ten members is
            // independent and may be null on its own.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hla_a_2 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hla_b_1 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hla_b_2 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hla_c_1 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hla_c_2 
        { 
            // Like the other members of that series, a plain string that may be null regardless of
            // its pair hla_c_1.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hla_dq_1 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hla_dq_2 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hla_dr_1 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hla_dr_2 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? hvgeb_dat 
        { 
            // A nullable date carried alongside hvname and hvvorname. The class does not require
            // all three to be set together.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hvname 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hvvorname 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string hypothyreo 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string init_betr 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string insdatfuz 
        { 
            // A string member beside insul_dat. Neither is filled from the other.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? insul_dat 
        { 
            // DateTime?, so a row without this value deserializes with null here rather than a
            // default date.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? k_id 
        { 
            // A nullable int id. The class does not check that it refers to anything.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string kgueltig 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string kind_d 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? kindseit 
        { 
            // int?, like mutterseit and vaterseit. Each of the three is nullable and set
            // separately from kind_d, mutter_d and vater_d.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string kis_patid 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string kkassenr 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string konsilmitb 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string kstatus1 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string kstatus2 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string kversnr 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string kvknr 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string land 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string landkind 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string landkurz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string landmutter 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string landvater 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? lung_trans 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string lungtrfuzz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? mani_plz 
        { 
            // Held as int? whereas plz further down is a string. The two are unrelated in this
            // class and carry values of different types.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public double? men_alter 
        { 
            // double?, so it accepts fractional values and null. No range is enforced.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string mitglied 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string mukogeno 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string mutter_d 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? mutterseit 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string name 
        { 
            // The property name is also the serialized member name, so renaming it, or any member
            // here, breaks data exchanged with code built against the old name.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string nw_gelten 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? oral_dat 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string oraldatfuz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string ort 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int pat_nr 
        { 
            // Non-nullable int here, so an instance created without it carries 0. diagnosenDTO and
            // fotosDTO declare pat_nr as int? instead.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string plz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? pumpe_dat 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string pumpefuz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? sens_dat 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string sens_fuz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? sgadiaki 
        { 
            // A DateTime?, while tgadiaki further down is a plain string. Changing either type
            // also changes its serialized form.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string signatur 
        { 
            // Carried as plain text like the signatur members of the other table classes. Nothing
            // here fills it in.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? ss_dauer 
        { 
            // int?, so null stands for no value and 0 is a stored value.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? st1_dat 
        { 
            // st1_dat and st2_dat are both nullable, and each has its own string member
            // (st1datfuz, st2datfuz) that is set independently.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string st1datfuz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? st2_dat 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string st2datfuz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string status 
        { 
            // A free string: the class sets no allowed values.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string strasse 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string tel 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string tgadiaki 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string titel 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? tod_dat 
        { 
            // Nullable, so an empty column stays null instead of being turned into
            // DateTime.MinValue.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string vater_d 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? vaterseit 
        { 
            // int?, set separately from vater_d.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string vkbespers 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string vkdmpkz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string vkversart 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string vorname 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string vorsatzwor 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string wop 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string zoliakie 
        { 
            // Like the other members, this is only declared and serialized: no getter or setter
            // logic runs on it.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string zustellanw 
        { 
            // The last member in alphabetical order, so it is the last element written for this
            // class.
            get; set; 
        }
        
    }
}
