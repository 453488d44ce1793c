/*
 * Groups the status entries of several file exports with one shared export format.
 */
using System.Collections.Generic;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	public class ReportExportToFileStatusList
	{
		public List<ReportExportToFileStatus> States { get; set; }

		public ExportFormat ExportFormat { get; set; }
	}
}
