/*
 * Says how measurements are grouped, by an attribute key, a group type and a date-time range type.
 * XML shows this type under the name GroupByCriteria.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(TypeName = "GroupByCriteria", Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class MeasurementCriteriaGroupBy
	{
		public MeasurementCriteriaGroupBy()
		{
			this.Key = 4;	// Right was 4 in old PiWeb => just keep this value for backwards compatibility.
			this.GroupType = MeasurementCriteriaGroupType.Grouped;
		}

		[IsRequired]
		[DataMember(Name = "key")]
		[XmlElement("key")]
		public UInt16 Key { get; set; }

		/// <summary>
		/// Grouped is set in the constructor as well as in DefaultValue, so an omitted groupType
		/// element still reads back as Grouped.
		/// </summary>
		[IsRequired]
		[DataMember(Name = "groupType")]
		[DefaultValue(MeasurementCriteriaGroupType.Grouped)]
		[XmlElement("groupType")]
		public MeasurementCriteriaGroupType GroupType { get; set; }

		[DataMember(Name = "dateTimeRangeType")]
		[XmlElement("dateTimeRangeType")]
		public DateTimeRangeType DateTimeRangeType { get; set; }
	}
}
