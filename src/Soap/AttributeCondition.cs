/*
 * One attribute test used in filters: a numeric attribute key, an Operation, and the value to
 * compare against, kept as a string whatever the attribute's type.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest;

#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class AttributeCondition
	{
		/// <summary>
		/// Keys are unsigned 16-bit, so they run from 0 to 65535.
		/// </summary>
		[XmlElement("key")]
		[DataMember(Name = "key")]
		[IsRequired]
		public UInt16 Key { get; set; }

		[IsRequired]
		[DataMember(Name = "operation")]
		[XmlElement("operation")]
		public Operation Operation { get; set; }

		[IsRequired]
		[DataMember(Name = "value")]
		[XmlElement("value")]
		public String Value { get; set; }
	}
}
