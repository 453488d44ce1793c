/*
 * Holds the state of one report export to a file, starting as queued, and lets an attached error
 * override the stored message whenever it is read.
 */
using Newtonsoft.Json;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Data;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	public class ReportExportToFileStatus
	{
		private string _Message;

		public ReportExportToFileStatus()
		{
			ProgressStatus = ProgressStatus.Queued;
		}

		/// <summary>
		/// Excluded from JSON output, so clients see the error only through Message.
		/// </summary>
		[JsonIgnore]
		public Error Error { get; set; }

		public string Message
		{
			get
			{
				if (Error != null)
				{
					return Error.Message;
				}

				return _Message;
			}
			set { _Message = value; }
		}

		public ProgressStatus ProgressStatus { get; set; }

		public int ProgressPercent { get; set; }

		public string ReportUri { get; set; }

		public string TargetFile { get; set; }
	}
}
