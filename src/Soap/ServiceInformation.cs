namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Class to describe the service version of CmmService.
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public class ServiceInformation
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		/// <value> The version. </value>
		[XmlAttribute("version")]
		[IsRequired]
		[DataMember(Name = "version", IsRequired = true)]
		public string Version { get; set; }

		/// <summary>
		/// Gets or sets the version of the currently used WSDL file
		/// </summary>
		/// <value> The version </value>
		[XmlAttribute("versionWsdlMajor")]
		[IsRequired]
		[DataMember(Name = "versionWsdlMajor", IsRequired = true)]
		public string VersionWsdlMajor { get; set; }

		/// <summary>
		/// Gets or sets the version of the currently used WSDL file
		/// </summary>
		/// <value> The version </value>
		[XmlAttribute("versionWsdlMinor")]
		[IsRequired]
		[DataMember(Name = "versionWsdlMinor", IsRequired = true)]
		public string VersionWsdlMinor { get; set; }

		#endregion
	}
}
