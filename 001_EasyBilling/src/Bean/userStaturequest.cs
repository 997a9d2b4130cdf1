/*
 * Data contract for a user status request carrying a message code and a session id.
 */
using System.Runtime.Serialization;

namespace EasyBilling.Bean
{
	[DataContract]
    class userStaturequest
    {
        [DataMember(Order = 0)]
        public uint msg { get; set; }
        
        [DataMember(Order = 1)]
        public string sessionId { get; set; }
	}
}
