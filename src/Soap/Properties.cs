namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Class to store a list of report properties.
	/// </summary>
	[CollectionDataContract(Namespace = "http://www.vendor.example/CmmService", ItemName = "property")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public class Properties : List<Property>
	{
		#region Constructors and Destructors

		/// <summary>
		///  Default constructor, needed for data contract (serialization).
		/// </summary>
		public Properties()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Properties"/> class and fills it with items from another list.
		/// </summary>
		/// <param name="items"> The items. </param>
		public Properties(IEnumerable<Property> items)
			: base(items)
		{
		}

		#endregion
	}
}
