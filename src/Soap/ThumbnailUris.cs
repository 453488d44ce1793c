namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Class to store a list of URIs
	/// </summary>
	[CollectionDataContract(Namespace = "http://www.vendor.example/CmmService", ItemName = "uri")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public class ThumbnailUris : List<string>
	{
		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ThumbnailUris" /> class.
		/// </summary>
		public ThumbnailUris()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ThumbnailUris"/> class.	
		/// </summary>
		/// <param name="items">The items.</param>
		public ThumbnailUris(IEnumerable<string> items)
			: base(items)
		{
		}

		#endregion
	}
}
