/*
 * Data contract for a login reply holding the user name, the valid date and the current date as
 * strings.
 */
using System.Runtime.Serialization;

namespace EasyBilling.Bean
{
	[DataContract]
    class userloginreponse
    {
		[DataMember(Order = 0)]
        public string username { get; set; }

		[DataMember(Order = 1)]
        public string validdate { get; set; }

		[DataMember(Order = 2)]
        public string curdate { get; set; }
	}
}
