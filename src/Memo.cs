/*
 * Data contract carrying one recording's terminal, operator, customer, time and memo fields, each
 * serialized under its property name; Forward fills it with times as yyyyMMddHHmmss strings and
 * passes it to UploadFile with the audio file.
 */
using System.Runtime.Serialization;

namespace TelneZo
{
    [DataContract]
    public class Memo
    {
        [DataMember]
        public string terminal_num { get; set; }
        [DataMember]
        public string terminal_name { get; set; }
        [DataMember]
        public string terminal_identification { get; set; }
        [DataMember]
        public string operator_id { get; set; }
        [DataMember]
        public string operator_name { get; set; }
        [DataMember]
        public string customer_id { get; set; }
        [DataMember]
        public string customer_name { get; set; }
        [DataMember]
        public string recstart_datetime { get; set; }
        [DataMember]
        public string recend_datetime { get; set; }
        [DataMember]
        public string memo { get; set; }
    }
}
