namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// Class to describe a report export operation result.
	/// </summary>
	public class ReportExportResult
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the result as raw data.
		/// </summary>
		/// <value> The result. </value>
		public byte[] ExportReport { get; set; }

		/// <summary>
		/// Gets or sets the export format of the exported report.
		/// </summary>
		/// <value> The format. </value>
		public ExportFormat ExportFormat { get; set; }

		/// <summary>
		/// Gets or sets the name of the report to export to.
		/// </summary>
		/// <value>
		/// The name of the report to export to.
		/// </value>
		public string ExportReportName { get; set; }

		#endregion
	}
}
