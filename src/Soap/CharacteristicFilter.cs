/*
 * Narrows which characteristics are taken, by attribute conditions, a depth, a tolerated-only flag
 * and value conditions. Each member has the same name for the XML and data contract serializers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class CharacteristicFilter
	{
		[XmlArray("attributeConditions")]
		[XmlArrayItem("attributeCondition")]
		[DataMember(Name = "attributeConditions")]
		public AttributeConditions AttributeConditions { get; set; }

		/// <summary>
		/// XmlSerializer omits a value equal to DefaultValue when writing and leaves the property
		/// alone when reading. The constructor must therefore also set -1, so that a missing
		/// element comes back as -1.
		/// </summary>
		[DefaultValue(-1)]
		[DataMember(Name = "characteristicDepth")]
		[XmlElement("characteristicDepth")]
		public int CharacteristicDepth { get; set; }

		[DefaultValue(false)]
		[XmlElement("toleratedOnly")]
		[DataMember(Name = "toleratedOnly")]
		public bool ToleratedOnly { get; set; }

		[DataMember(Name = "valueConditions")]
		[XmlElement("valueConditions")]
		public ValueConditions ValueConditions { get; set; }

		public CharacteristicFilter()
		{
			CharacteristicDepth = -1;
			ToleratedOnly = false;
		}
	}


	/// <summary>
	/// ItemName names the data contract items attributeCondition, which matches the XmlArrayItem
	/// name used by the property above.
	/// </summary>
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[CollectionDataContract(Namespace = "http://cmm-service.example/CmmService", ItemName = "attributeCondition")]
	public class AttributeConditions : List<AttributeCondition>
	{
		public AttributeConditions() { }
		public AttributeConditions(IEnumerable<AttributeCondition> items) : base(items) { }
	}
}
