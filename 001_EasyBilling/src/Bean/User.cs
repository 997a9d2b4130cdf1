/*
 * Defines the JSON message bodies passed through the event channel, each carrying a UInt32 code at
 * Order 0 (named msg everywhere but userStatubeanResp) followed by the fields of one request or
 * reply. DataContract and DataMember mark the properties as data members, and Order fixes their
 * sequence for data-contract serializers.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;


namespace EasyBilling.Bean
{
    [DataContract]
    class userloginrequest
    {
        [DataMember(Order = 0)]
        public UInt32 msg { get; set; }
        [DataMember(Order = 1)]
        public string username { get; set; }
        [DataMember(Order = 2)]
        public string pwd { get; set; }
    }

    [DataContract]
    class rememberpwd
    {
        [DataMember(Order = 0)]
        public UInt32 msg { get; set; }
        [DataMember(Order = 1)]
        public string username { get; set; }
        [DataMember(Order = 2)]
        public string pwd { get; set; }
    }

    [DataContract]
    class userStatubean
    {
        [DataMember(Order = 0)]
        public UInt32 msg { get; set; }
    }

    [DataContract]
    class userrelativebean
    {
        [DataMember(Order = 0)]
        public UInt32 msg { get; set; }
        [DataMember(Order = 1)]
        public string username { get; set; }
        [DataMember(Order = 2)]
        public string currversion { get; set; }
        [DataMember(Order = 3)]
        public string flag { get; set; }
    }

    /// <summary>
    /// Reply to a status poll: here code holds the status number and msg the text to show, unlike
    /// the request classes, where msg holds the message code.
    /// </summary>
    [DataContract]
    class userStatubeanResp
    {
        [DataMember(Order = 0)]
        public UInt32 code { get; set; }
        [DataMember(Order = 1)]
        public string msg { get; set; }
    }

    /// <summary>
    /// Used in both directions: the login control sends it with isexist false to ask for a saved
    /// login, and reads isexist in the reply to decide whether username and pwd hold stored values.
    /// </summary>
    [DataContract]
    class readdbpwd
    {
        [DataMember(Order = 0)]
        public UInt32 msg { get; set; }
        [DataMember(Order = 1)]
        public bool isexist { get; set; }
        [DataMember(Order = 2)]
        public string username { get; set; }
        [DataMember(Order = 3)]
        public string pwd { get; set; }
    }

    [DataContract]
    class setoutofdate
    {
        [DataMember(Order = 0)]
        public UInt32 msg { get; set; }
        [DataMember(Order = 1)]
        public bool outofdate { get; set; }
    }

    [DataContract]
    class setparam
    {
        [DataMember(Order = 0)]
        public UInt32 msg { get; set; }
        [DataMember(Order = 1)]
        public string tag { get; set; }
        [DataMember(Order = 2)]
        public string value { get; set; }
    }

    [DataContract]
    class inputcode
    {
        [DataMember(Order = 0)]
        public UInt32 msg { get; set; }
        [DataMember(Order = 1)]
        public string code { get; set; }
    }
}
