/*
 * A Criteria subtype for exporting a report: the export format, marked with Pdf as its default
 * value, and an optional page range.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class ReportExportCriteria : Criteria
	{
		[XmlElement("exportFormat")]
		[DataMember(Name = "exportFormat")]
		[DefaultValue(ExportFormat.Pdf)]
		[IsRequired]
		public ExportFormat ExportFormat { get; set; }

		[XmlElement("pageRange")]
		[DataMember(Name = "pageRange")]
		public String PageRange { get; set; }
	}
}
