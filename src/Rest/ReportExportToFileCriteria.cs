namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// Class to define values for export criteria. Used in conjunction with exportReportToFile
	/// </summary>
	public class ReportExportToFileCriteria : Criteria
	{
		/// <summary>
		/// Gets or sets the target file. must have absolute path starting at cmm-reports/
		/// </summary>
		/// <value>The target file.</value>
		public string TargetFile { get; set; }

		/// <summary>
		/// Gets or sets the page range. i.e. 1,2-10
		/// </summary>
		/// <value>The page range.</value>
		public string PageRange { get; set; }
	}
}
