namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Class to describe a report thumbnail result.
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService", TypeName = "ReportThumbnails")]
	public class ReportThumbnailsResult
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the raw binary result.
		/// </summary>
		/// <value> The result. </value>
		[XmlElement("data")]
		[DataMember(Name = "data", IsRequired = true)]
		public byte[] Result { get; set; }

		/// <summary>
		/// Gets or sets the thumbnail type.
		/// </summary>
		/// <value>The type.</value>
		[XmlAttribute("type")]
		[DataMember(Name = "type", IsRequired = true)]
		public ThumbnailType Type { get; set; }

		#endregion
	}
}
