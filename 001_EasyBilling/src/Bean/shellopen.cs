/*
 * Data contract pairing a message code with a path to open; UC_MenuSet uses it to request the help
 * file.
 */
using System.Runtime.Serialization;

namespace EasyBilling.Bean
{
	[DataContract]
    class shellopen
    {
        [DataMember(Order = 0)]
        public uint msg { get; set; }

        [DataMember(Order = 1)]
        public string path { get; set; }
	}
}
