/*
 * Tracks an export in progress and its finished output. ReportExportProgressStatus carries a
 * message, a status that starts as Queued, and a percentage; ReportExportResult holds the format,
 * the exported bytes and a name. In XML both appear under shorter type names.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Error = Zenlelio.WELVIREL.PiWeb.Api.Common.Data.Error;

#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(TypeName = "ExportProgressStatus",Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class ReportExportProgressStatus
	{
		/// <summary>
		/// Error has no DataMember and is XmlIgnore, so neither serializer writes it; only its
		/// message reaches the wire, through Message.
		/// </summary>
		[XmlIgnore]
		public Error Error { get; set; }

		private string _Message;

		[DataMember(Name = "message")]
		[XmlElement("message")]
		public string Message
		{
			get
			{
				// An Error takes precedence: while one is set, any value stored through the setter
				// stays hidden.
				return Error != null ? Error.Message : _Message;
			}
			set
			{
				_Message = value;
			}
		}

		[DataMember(Name = "progressStatus")]
		[XmlElement("progressStatus")]
		public ProgressStatus ProgressStatus { get; set; }

		[DataMember(Name = "progressPercentage")]
		[XmlElement("progressPercentage")]
		public int ProgressPercent { get; set; }

		public ReportExportProgressStatus()
		{
			ProgressStatus = ProgressStatus.Queued;
		}
	}

	[XmlType(TypeName = "ExportResult", Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class ReportExportResult
	{
		[DataMember(Name = "exportFormat")]
		[XmlElement("exportFormat")]
		public ExportFormat ExportFormat { get; set; }

		[DataMember(Name = "exportReport")]
		[XmlElement("exportReport")]
		public byte[] ExportReport { get; set; } 

		[DataMember(Name = "exportReportName")]
		[XmlElement("exportReportName")]
		public string ExportReportName { get; set; }
	}
}
