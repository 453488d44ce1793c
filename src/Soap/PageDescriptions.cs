namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Class to store a list of report page description.
	/// </summary>
	[CollectionDataContract(Namespace = "http://www.vendor.example/CmmService", ItemName = "pageDescription")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public class PageDescriptions : List<PageDescription>
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor, needed for data contract (serialization).
		/// </summary>
		public PageDescriptions()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PageDescriptions"/> class and fills it with items from another list.
		/// </summary>
		/// <param name="items"> The items. </param>
		public PageDescriptions(IEnumerable<PageDescription> items)
			: base(items)
		{
		}

		#endregion
	}
}
