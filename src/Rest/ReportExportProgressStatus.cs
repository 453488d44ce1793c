namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using Newtonsoft.Json;
	using PiWeb.Api.Common.Data;

	/// <summary>
	/// Class to contain information about the status of the export progress
	/// </summary>
	public class ReportExportProgressStatus
	{
		#region Fields

		/// <summary>
		/// Message used when no <see cref="Error"/> is set.
		/// </summary>
		private string _Message;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportExportProgressStatus" /> class.
		/// </summary>
		public ReportExportProgressStatus()
		{
			// Starts as Queued, matching the SOAP export status.
			this.ProgressStatus = ProgressStatus.Queued;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the error, if the operation has failed.
		/// </summary>
		/// <value> The error. </value>
		[JsonIgnore]
		public Error Error { get; set; }

		/// <summary>
		/// Gets or sets the message.
		/// </summary>
		/// <value>The message.</value>
		public string Message
		{
			get
			{
				// Error is JsonIgnore, so its message is sent through Message; any stored message
				// stays hidden while Error is set.
				if (this.Error != null)
				{
					return this.Error.Message;
				}

				return this._Message;
			}

			// The setter always writes the field, so the stored text comes back once Error is
			// cleared.
			set { this._Message = value; }
		}

		/// <summary>
		/// Gets or sets the progress status information.
		/// </summary>
		/// <value>The progress status.</value>
		public ProgressStatus ProgressStatus { get; set; }

		/// <summary>
		/// Gets or sets the progress percentage.
		/// </summary>
		/// <value>The progress percent.</value>
		public int ProgressPercent { get; set; }

		#endregion
	}
}
