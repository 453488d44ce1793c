namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// return of exportReportToFile. Contains the filename and the operation status.
	/// </summary>
	public class ReportExportToFileResult
	{
		/// <summary>
		/// Gets or sets the target file.
		/// </summary>
		/// <value>The target file.</value>
		public string TargetFile { get; set; }

		/// <summary>
		/// Gets or sets the report uri.
		/// </summary>
		/// <value>The report uri.</value>
		public string ReportUri { get; set; }

		/// <summary>
		/// Gets or sets the page range.
		/// </summary>
		/// <value>The page range.</value>
		public string PageRange { get; set; }

		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		/// <value>The status.</value>
		public ProgressStatus Status { get; set; }

		/// <summary>
		/// Gets or sets the message.
		/// </summary>
		/// <value>The message.</value>
		public string Message { get; set; }
	}
}
