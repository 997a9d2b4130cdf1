/*
 * Data contract for a password request: message code, a numeric type, user name, password and
 * session id, serialized in Order 0 to 4.
 */
using System.Runtime.Serialization;

namespace EasyBilling.Bean
{
	[DataContract]
    class findpwdbean
    {
		[DataMember(Order = 0)]
        public uint msg { get; set; }

        [DataMember(Order = 1)]
        public uint type { get; set; }

        [DataMember(Order = 2)]
        public string username { get; set; }

        [DataMember(Order = 3)]
        public string pwd { get; set; }

        [DataMember(Order = 4)]
        public string sessionId { get; set; }		
	}
}
