/*
 * Data contract for the reply to a password request: a numeric return code, the echoed type and an
 * error string.
 */
using System.Runtime.Serialization;

namespace EasyBilling.Bean
{
	[DataContract]
    class findpwdreponse
    {
        [DataMember(Order = 0)]
        public uint returncode { get; set; }

        [DataMember(Order = 1)]
        public uint type { get; set; }

        [DataMember(Order = 2)]
        public string strerror { get; set; }

	}
}
