/*
 * Describes what a report binds to: the part paths, a characteristic type, an optional filter and
 * a sort order. The two SortCriteria subclasses are registered so that Order can hold either one
 * when serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	[XmlInclude(typeof(ToleranceUsageSortCriteria))]
	[KnownType(typeof(ToleranceUsageSortCriteria))]
	[XmlInclude(typeof(InspectionPlanSortCriteria))]
	[KnownType(typeof(InspectionPlanSortCriteria))]
	public class DataBinding
	{
		[XmlArray("paths")]
		[XmlArrayItem("path")]
		[DataMember(Name = "paths")]
		public PathsList Paths { get; set; }

		[XmlElement("type")]
		[DataMember(Name = "type")]
		public MultiCharacteristicType Type { get; set; }

		[XmlElement("filter")]
		[DataMember(Name = "filter")]
		public CharacteristicFilter Filter { get; set; }

		/// <summary>
		/// On the wire this member is named sortCriteria, not Order.
		/// </summary>
		[XmlElement("sortCriteria")]
		[DataMember(Name = "sortCriteria")]
		public SortCriteria Order { get; set; }
	}

	/// <summary>
	/// A list of path information whose data contract items are named path, matching the
	/// XmlArrayItem on Paths.
	/// </summary>
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[CollectionDataContract(Namespace = "http://cmm-service.example/CmmService", ItemName = "path")]
	public class PathsList : List<DataService.Soap.PathInformation>
	{
		public PathsList() { }
		public PathsList(IEnumerable<DataService.Soap.PathInformation> items) : base(items) { }
	}
}
