namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using System.Collections.Generic;

	/// <summary>
	/// Class to represent a list of criteria of one export format
	/// </summary>
	public class ReportExportToFileCriteriaList
	{
		/// <summary>
		/// Gets or sets the export format.
		/// </summary>
		/// <value>The export format.</value>
		public ExportFormat ExportFormat { get; set; }

		/// <summary>
		/// Gets or sets the reports.
		/// </summary>
		/// <value>The reports.</value>
		public List<ReportExportToFileCriteria> Reports { get; set; }
	}
}
