/*
 * Abstract base of the request criteria. It holds the report URI that every request needs, plus an
 * optional database URI, measurement selection, data binding and row template selector.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	/// <summary>
	/// XmlInclude and KnownType register the two selector subclasses, so RowTemplateSelector can
	/// carry either one through both serializers.
	/// </summary>
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	[XmlInclude(typeof(DetailedRowTemplateSelector))]
	[KnownType(typeof(DetailedRowTemplateSelector))]
	[XmlInclude(typeof(DefaultRowTemplateSelector))]
	[KnownType(typeof(DefaultRowTemplateSelector))]
	public abstract class Criteria
	{
		/// <summary>
		/// With DataMember IsRequired, the data contract serializer rejects input that has no
		/// reportUri.
		/// </summary>
		[IsRequired]
		[DataMember(Name = "reportUri", IsRequired = true)]
		[XmlElement("reportUri")]
		public string ReportUri { get; set; }

		[DataMember(Name = "databaseUri")]
		[XmlElement("databaseUri")]
		public string DataBaseUri { get; set; }

		[XmlElement("measurementCriteria")]
		[DataMember(Name = "measurementCriteria")]
		public MeasurementCriteria MeasurementCriteria { get; set; }	

		[XmlElement("dataBinding")]
		[DataMember(Name = "dataBinding")]
		public DataBinding DataBinding { get; set; }

		[XmlElement("rowTemplateSelector")]
		[DataMember(Name = "rowTemplateSelector")]
		public RowTemplateSelector RowTemplateSelector { get; set; }
	}
}
