/*
 * Data contract for the relative-info reply. It carries the valid and current dates as strings,
 * the latest version and its download URL, the package name and size, and the user name.
 */
using System.Runtime.Serialization;

namespace EasyBilling.Bean
{
	[DataContract]
	class relativereponse
	{
        [DataMember(Order = 0)]
		public string validdate { get; set; }

        [DataMember(Order = 1)]
		public string	curdate { get; set; }

        [DataMember(Order = 2)]
		public string	latestversion { get; set; }

        [DataMember(Order = 3)]
		public string	downurl { get; set; }

        [DataMember(Order = 4)]
		public string	packname { get; set; }

        /// <summary>
        /// The package size is the only numeric member; all the other members are strings.
        /// </summary>
        [DataMember(Order = 5)]
		public int	packsize { get; set; }

        [DataMember(Order = 6)]
		public string username { get; set; }
	}
}
