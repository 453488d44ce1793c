/*
 * A name/value string pair, written as two XML attributes and required on input by the data
 * contract serializer. It can be built from two strings or from a KeyValuePair.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class Property
	{
		public Property() { }
		public Property(string key, string value)
		{
			this.Key = key;
			this.Value = value;
		}
		public Property(KeyValuePair<string, string> keyValuePair)
		{
			this.Key = keyValuePair.Key;
			this.Value = keyValuePair.Value;
		}

		/// <summary>
		/// On the wire Key is named name, not key.
		/// </summary>
		[IsRequired]
		[DataMember(Name = "name", IsRequired = true)]
		[XmlAttribute(AttributeName = "name")]
		public string Key { get; set; }

		[IsRequired]
		[DataMember(Name = "value", IsRequired = true)]
		[XmlAttribute("value")]
		public string Value { get; set; }
	}
}
