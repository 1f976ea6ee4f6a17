using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;

namespace UtilsAPI
{
	/// <summary>
	/// Turns JSON read from an image into text for the label (LabelForm.ReadFromImage).
	/// </summary>
	public static class JsonUtilities
	{
		/// <summary>
		/// The values of a JSON text (strings, numbers, true/false) in document order, one per line;
		/// count is how many there are. Text that is not JSON gives "" and a count of 0, and the
		/// caller then keeps the text as it is.
		/// </summary>
		public static string JSONToString(string json, out int count)
		{
			count = 0;
			List<string> values = new List<string>();
			try
			{
				byte[] bytes = Encoding.UTF8.GetBytes(json);
				using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(bytes, XmlDictionaryReaderQuotas.Max))
				{
					while (reader.Read())
					{
						if (reader.NodeType == XmlNodeType.Text)
						{
							values.Add(reader.Value);
						}
					}
				}
			}
			catch (XmlException)
			{
				return "";
			}
			count = values.Count;
			return string.Join("\r\n", values);
		}
	}
}
