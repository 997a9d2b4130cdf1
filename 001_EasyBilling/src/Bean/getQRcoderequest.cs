/*
 * Data contract whose only member is the message code; CommonFunc.getQRcode sends it.
 */
using System.Runtime.Serialization;

namespace EasyBilling.Bean
{
	[DataContract]
    class getQRcoderequest
    {
        [DataMember(Order = 0)]
        public uint msg { get; set; }
	}
}
