/*
 * Data contract for a file download request that carries a message code, URL, file name and
 * session id, serialized in the Order shown.
 */
using System.Runtime.Serialization;

namespace EasyBilling.Bean
{
	[DataContract]
    class downfilerequest
    {
        [DataMember(Order = 0)]
        public uint msg { get; set; }

        [DataMember(Order = 1)]
        public string url { get; set; }
        
        [DataMember(Order = 2)]
        public string filename { get; set; }

        [DataMember(Order = 3)]
        public string sessionId { get; set; }

	}
}
