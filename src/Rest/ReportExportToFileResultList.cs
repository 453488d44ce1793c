using System.Collections.Generic;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// Class to describe a list of export results
	/// </summary>
	public class ReportExportToFileResultList
	{
		/// <summary>
		/// Gets or sets the results.
		/// </summary>
		/// <value> The results. </value>
		public List<ReportExportToFileResult> Results { get; set; }

		/// <summary>
		/// Gets or sets the export format of this run.
		/// </summary>
		/// <value> The export format. </value>
		public ExportFormat ExportFormat { get; set; }
	}
}
