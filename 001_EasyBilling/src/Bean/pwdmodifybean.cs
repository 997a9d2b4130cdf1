/*
 * Data contract for a password change: message code, user name, old password and new password,
 * serialized in that order.
 */
using System.Runtime.Serialization;

namespace EasyBilling.Bean
{
	[DataContract]
    class pwdmodifyrequest
    {
		[DataMember(Order = 0)]
        public uint msg { get; set; }

        [DataMember(Order = 1)]
        public string username { get; set; }

        [DataMember(Order = 2)]
        public string oldpwd { get; set; }

        [DataMember(Order = 3)]
        public string newpwd { get; set; }
	}
}
