/*
 * Data contract holding a message code with a user name and password, serialized in that order.
 */
using System.Runtime.Serialization;

namespace EasyBilling.Bean
{
	[DataContract]
    class testloginbean
    {
        [DataMember(Order = 0)]
        public uint msg { get; set; }

        [DataMember(Order = 1)]
        public string username { get; set; }

        [DataMember(Order = 2)]
        public string pwd { get; set; }
	}
}
