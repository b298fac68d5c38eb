/*
 * Maps between JSON text and objects with DataContractJsonSerializer. InitResponse is the fixed
 * target for Deserialize, with all members as strings named as the JSON keys, while Serialize
 * writes any data contract object using its runtime type.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace TelneZo
{
    [DataContract]
    public class InitResponse
    {
        [DataMember]
        public string InitialSetting { get; set; }
        [DataMember]
        public string terminal_name { get; set; }
        [DataMember]
        public string terminal_identification { get; set; }
        [DataMember]
        public string Account { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public string CompressionPassword { get; set; }
        [DataMember]
        public string FileDeleteMethod { get; set; }
    }

    public static class JsonUtility
    {
        public static InitResponse Deserialize(string message)
        {
            var stream = new MemoryStream(Encoding.UTF8.GetBytes(message));
            // DataContractJsonSerializerのインスタンスを生成したらすぐReadObjectする
            InitResponse temp = new DataContractJsonSerializer(typeof(InitResponse)).ReadObject(stream) as InitResponse;
            stream.Close();

            return temp;
        }

        // 型を指定すること
        public static string Serialize(object obj)
        {
            using (var stream = new MemoryStream()) {
                // The runtime type decides the output, so a null obj throws NullReferenceException
                // before anything is written.
                new DataContractJsonSerializer(obj.GetType()).WriteObject(stream, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
