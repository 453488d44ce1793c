namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Class to describe the progress of a report export to file
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService", TypeName = "ReportExportToFileStatus")]
	public class ReportExportToFileStatus
	{
		#region Fields

		/// <summary>
		/// Message used when no <see cref="Error"/> is set.
		/// </summary>
		private string _Message;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Default constructor for serialization purposes.
		/// </summary>
		public ReportExportToFileStatus()
		{
			// A new status reports Queued until the service updates it, so a freshly deserialized
			// instance without progressStatus also reads as Queued.
			this.ProgressStatus = ProgressStatus.Queued;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the error, if the operation has failed.
		/// </summary>
		/// <value> The error. </value>
		[XmlIgnore]
		public PiWeb.Api.Common.Data.Error Error { get; set; }

		/// <summary>
		/// Gets or sets the progress-status message.
		/// </summary>
		/// <value> The status message. </value>
		[DataMember(Name = "message")]
		[XmlElement("message")]
		public string Message
		{
			get
			{
				// Error is XmlIgnore and never serialized, so its message is carried to clients
				// through this property instead; when Error is set, any value written to Message
				// is hidden but kept.
				if (this.Error != null)
				{
					return this.Error.Message;
				}

				return this._Message;
			}

			// The setter always stores the field, even while Error is set, so clearing Error later
			// exposes this value again.
			set { this._Message = value; }
		}

		/// <summary>
		/// Gets or sets the progress status indicator.
		/// </summary>
		/// <value> The progress status indicator. </value>
		[DataMember(Name = "progressStatus")]
		[XmlElement("progressStatus")]
		public ProgressStatus ProgressStatus { get; set; }

		/// <summary>
		/// Gets or sets the progress percent value.
		/// </summary>
		/// <value> The progress percentage. </value>
		[DataMember(Name = "progressPercentage")]
		[XmlElement("progressPercentage")]
		public int ProgressPercent { get; set; }

		/// <summary>
		/// Gets or sets the report uri
		/// </summary>
		/// <value>
		/// The report uri
		/// </value>
		[DataMember(Name = "reportUri")]
		[XmlElement("reportUri")]
		public string ReportUri { get; set; }

		/// <summary>
		/// Gets or sets the fully qualified target report file name.
		/// </summary>
		/// <value>
		/// The target report file name
		/// </value>
		[DataMember(Name = "targetFile")]
		[XmlElement("targetFile")]
		public string TargetFile { get; set; }

		#endregion
	}
}
