namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Class to describe meta-information of a report.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public class ReportInformation
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the paper size of the default report.
		/// </summary>
		/// <value> The paper size. </value>
		[XmlElement("paperSize")]
		[DataMember(Name = "paperSize")]
		public PaperSize PaperSize { get; set; }

		/// <summary>
		/// Gets or sets the display name of the report.
		/// </summary>
		/// <value> The display name. </value>
		[XmlElement("displayName")]
		[DataMember(Name = "displayName")]
		public string DisplayName { get; set; }

		/// <summary>
		/// Gets or sets the filename of the  report.
		/// </summary>
		/// <value> The filename. </value>
		[XmlElement("fileName")]
		[DataMember(Name = "fileName")]
		public string FileName { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value> The description. </value>
		[XmlElement("description")]
		[DataMember(Name = "description")]
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the last modified by.
		/// </summary>
		/// <value> The last modified by. </value>
		[XmlElement("lastModifiedBy")]
		[DataMember(Name = "lastModifiedBy")]
		public string LastModifiedBy { get; set; }

		/// <summary>
		/// Gets or sets the last modified.
		/// </summary>
		/// <value> The last modified. </value>
		[XmlElement("lastModified")]
		[DataMember(Name = "lastModified")]
		public DateTime LastModified { get; set; }

		/// <summary>
		/// Gets or sets the creator of the report.
		/// </summary>
		/// <value> The creator. </value>
		[XmlElement("creator")]
		[DataMember(Name = "creator")]
		public string Creator { get; set; }

		/// <summary>
		/// Gets or sets the time when the report was created.
		/// </summary>
		/// <value> The created. </value>
		[XmlElement("created")]
		[DataMember(Name = "created")]
		public DateTime Created { get; set; }

		/// <summary>
		/// Gets or sets the page count of the report.
		/// </summary>
		/// <value> The page count. </value>
		[XmlElement("pageCount")]
		[DataMember(Name = "pageCount")]
		public int PageCount { get; set; }

		/// <summary>
		/// Gets or sets the report properties.
		/// </summary>
		/// <value> The properties. </value>
		[XmlArray("properties")]
		[XmlArrayItem("property")]
		[DataMember(Name = "property")]
		public Properties Properties { get; set; }

		/// <summary>
		/// Gets or sets the version of the report.
		/// </summary>
		/// <value> The version. </value>
		[XmlElement("version")]
		[DataMember(Name = "version")]
		public string Version { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this instance is generic report.
		/// </summary>
		/// <value> <see langword="true"/> if this instance is generic; otherwise, <see langword="false"/>. </value>
		[XmlElement("isGenericReport")]
		[DataMember(Name = "isGenericReport")]
		public bool? IsGenericReport { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the report should start in a maximized window.
		/// </summary>
		/// <value> <see langword="true"/> if the report start in full screen mode; otherwise, <see langword="false"/>. </value>
		[XmlElement("startInFullScreenMode")]
		[DataMember(Name = "startInFullScreenMode")]
		public bool StartInFullScreenMode { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the data provider control should be disabled
		/// </summary>
		/// <value> <see langword="true"/> if the data provider control should be disabled; otherwise, <see langword="false"/>. </value>
		[XmlElement("disableDataProviderControl")]
		[DataMember(Name = "disableDataProviderControl")]
		public bool DisableDataProviderControl { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the data provider control should be hidden by default
		/// </summary>
		/// <value> <see langword="true"/> if the data provider control should be hidden by default; otherwise, <see langword="false"/>. </value>
		[XmlElement("hideDataProviderControlByDefault")]
		[DataMember(Name = "hideDataProviderControlByDefault")]
		public bool HideDataProviderControlByDefault { get; set; }

		/// <summary>
		/// Gets or sets the report license options.
		/// </summary>
		/// <value> The license options. </value>
		[XmlArray("licenseOptions")]
		[XmlArrayItem("option")]
		[DataMember(Name = "licenseOptions")]
		public LicenseOptions LicenseOptions { get; set; }

		/// <summary>
		/// Gets or sets the page descriptions.
		/// </summary>
		/// <value> The descriptions. </value>
		[XmlArray("pageDescriptions")]
		[XmlArrayItem("pageDescription")]
		[DataMember(Name = "pageDescriptions")]
		public PageDescriptions PageDescriptions { get; set; }

		/// <summary>
		/// Gets or sets the size of the report file in bytes.
		/// </summary>
		/// <value> The size of the file in bytes. </value>
		[DataMember(Name = "fileSize")]
		[XmlElement("fileSize")]
		public long FileSize { get; set; }

		/// <summary>
		/// Gets or sets the thumbnail URIs.
		/// </summary>
		/// <value>The thumbnail URIs.</value>
		[DataMember(Name = "thumbnailUris")]
		[XmlArray("thumbnailUris")]
		[XmlArrayItem("uri")]
		public ThumbnailUris ThumbnailUris { get; set; }

		/// <summary>
		/// Determines whether the value of the <see cref="IsGenericReport"/> property should be serialized.
		/// </summary>
		/// <returns><c>true</c> if it should be serialized otherwise <c>false</c>.</returns>
		public bool ShouldSerializeIsGenericReport()
		{
			// XmlSerializer calls this by naming convention; a null IsGenericReport leaves out the
			// isGenericReport element instead of writing an empty one.
			return this.IsGenericReport.HasValue;
		}

		#endregion
	}
}
