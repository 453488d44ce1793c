/*
 * Selects which measurements feed a request: a result limit, grouping, attribute conditions and
 * explicit measurement UUIDs. The two list types exist so that each one serializes its items under
 * its own element name.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class MeasurementCriteria
	{
		/// <summary>
		/// LimitResult is -1 when not given; the constructor is what makes that hold for
		/// XmlSerializer, which skips properties whose element is missing.
		/// </summary>
		public MeasurementCriteria()
		{
			LimitResult = -1;
		}

		/// <summary>
		/// The short cast gives DefaultValue an Int16 that matches the property type, so a value of
		/// -1 is recognized as the default and left out of the XML.
		/// </summary>
		[DataMember(Name = "limitResult")]
		[XmlElement("limitResult")]
		[DefaultValue((short)-1)]
		public Int16 LimitResult { get; set; }

		[DataMember(Name = "groupBy")]
		[XmlElement("groupBy")]
		public MeasurementCriteriaGroupBy GroupBy { get; set; }

		[DataMember(Name = "attributeConditions")]
		[XmlArray("attributeConditions")]
		[XmlArrayItem("attributeCondition")]
		public MeasurementCriteriaAttributeConditions AttributeConditions { get; set; }

		[DataMember(Name = "measurementUuids")]
		[XmlArray("measurementUuids")]
		[XmlArrayItem("measurementUuid")]
		public GuidList MeasurementUuids { get; set; }
	}

	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[CollectionDataContract(Namespace = "http://cmm-service.example/CmmService", ItemName = "attributeCondition")]
	public class MeasurementCriteriaAttributeConditions : System.Collections.Generic.List<AttributeCondition>
	{
		public MeasurementCriteriaAttributeConditions() { }
		public MeasurementCriteriaAttributeConditions(System.Collections.Generic.IEnumerable<AttributeCondition> items) : base(items) { }
	}

	/// <summary>
	/// A Guid list whose data contract items are named measurementUuid.
	/// </summary>
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[CollectionDataContract(Namespace = "http://cmm-service.example/CmmService", ItemName = "measurementUuid")]
	public class GuidList : System.Collections.Generic.List<Guid>
	{
		public GuidList() { }
		public GuidList(System.Collections.Generic.IEnumerable<Guid> items) : base(items) { }
	}
}
