using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;

static public class JSON
{
	// parse a string in JSON format into a custom class object   
	// 将一个json 格式的字符串转换为自己定义的类对象   
	static public T parse<T>(string jsonString)
	{
		using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
		{
			DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
			// Members missing from the JSON keep their defaults, and malformed input throws.
			return (T)ser.ReadObject(ms);
		}
	}
	
	// generate a json string of a given custom class object   
	// 将制定类对象转换为json字符串   
	static public string stringify(object jsonObject)
	{
		using (MemoryStream ms = new MemoryStream())
		{
			// Uses the runtime type, so all members of the actual object are written. Null input
			// throws.
			DataContractJsonSerializer ser = new DataContractJsonSerializer(jsonObject.GetType());
			ser.WriteObject(ms, jsonObject);
			return Encoding.UTF8.GetString(ms.ToArray());
		}
	}

}
