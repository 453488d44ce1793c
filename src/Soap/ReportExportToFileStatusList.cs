namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Class to describe a list of file export progress-states.
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService", TypeName = "ReportExportToFileStatusList")]
	public class ReportExportToFileStatusList
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the export format for all states.
		/// </summary>
		/// <value> The format. </value>
		[DataMember(Name = "exportFormat")]
		[XmlElement("exportFormat")]
		public ExportFormat ExportFormat { get; set; }

		/// <summary>
		/// Gets or sets the state list.
		/// </summary>
		/// <value> The states. </value>
		[DataMember(Name = "state")]
		[XmlElement("state")]
		public List<ReportExportToFileStatus> States { get; set; }

		#endregion
	}
}
