/*
 * Exports reports to files in a batch. ReportExportToFileCriteria names one report with its target
 * file and pages, and ReportExportToFileCriteriaList applies one export format to several of them.
 * The result types answer with a status and a message for each target file.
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
	public class ReportExportToFileCriteria : Criteria
	{
		[IsRequired]
		[DataMember(Name = "targetFile")]
		[XmlElement("targetFile")]
		public string TargetFile { get; set; }

		[DataMember(Name = "pageRange")]
		[XmlElement("pageRange")]
		public string PageRange { get; set; }
	}


	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class ReportExportToFileCriteriaList
	{
		[DefaultValue(ExportFormat.Pdf)]
		[IsRequired]
		[DataMember(Name = "exportFormat")]
		[XmlElement("exportFormat")]
		public ExportFormat ExportFormat { get; set; }

		/// <summary>
		/// XmlElement on a List writes each item as a repeated report element, with no wrapping
		/// element.
		/// </summary>
		[XmlElement("report")]
		[DataMember(Name = "report")]
		public List<ReportExportToFileCriteria> Reports { get; set; }
	}


	[XmlType(TypeName = "ReportExportToFileResult", Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class ReportExportToFileResult
	{
		[DataMember(Name = "targetFile")]
		[XmlElement("targetFile")]
		public string TargetFile { get; set; }

		[DataMember(Name = "reportUri")]
		[XmlElement("reportUri")]
		public string ReportUri { get; set; }

		/// <summary>
		/// PageRange has no DataMember, so the data contract serializer skips it, while
		/// XmlSerializer still writes it because it is a public property.
		/// </summary>
		public string PageRange { get; set; }

		[DataMember(Name = "status")]
		[XmlElement("status")]
		public ProgressStatus Status { get; set; }

		[DataMember(Name = "message")]
		[XmlElement("message")]
		public string Message { get; set; }
	}


	[XmlType(TypeName = "ReportExportToFileResultList", Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class ReportExportToFileResultList
	{
		[DataMember(Name = "exportFormat")]
		[XmlElement("exportFormat")]
		public ExportFormat ExportFormat { get; set; }

		/// <summary>
		/// As with Reports, the results appear as repeated result elements in XML.
		/// </summary>
		[DataMember(Name = "result")]
		[XmlElement("result")]
		public List<ReportExportToFileResult> Results { get; set; }
	}
}
