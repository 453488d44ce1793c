/*
 * Describes a page by its text, written as an XML attribute, and by the parent part paths it
 * refers to.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[Serializable]
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class PageDescription
	{
		[IsRequired]
		[DataMember(Name = "description")]
		[XmlAttribute("description")]
		public string Description { get; set; }

		[XmlArray("parentPartPaths")]
		[XmlArrayItem("parentPartPath")]
		[DataMember(Name = "parentPartPaths")]
		public PathInformationList ParentPartPaths { get; set; }
	}

	/// <summary>
	/// Has the same item type as PathsList, but its items are named parentPartPath, so each list
	/// type keeps its own element name under the data contract serializer.
	/// </summary>
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[CollectionDataContract(Namespace = "http://cmm-service.example/CmmService", ItemName = "parentPartPath")]
	public class PathInformationList : System.Collections.Generic.List<DataService.Soap.PathInformation>
	{
		public PathInformationList() { }
		public PathInformationList(System.Collections.Generic.IEnumerable<DataService.Soap.PathInformation> items) : base(items) { }
	}	
}
