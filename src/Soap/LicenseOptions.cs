namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Class, to describe a set of license options
	/// </summary>
	[CollectionDataContract(Namespace = "http://www.vendor.example/CmmService", ItemName = "option")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public class LicenseOptions : HashSet<string>
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor for serialization purposes.
		/// </summary>
		public LicenseOptions()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseOptions"/> class with a list of license options.
		/// </summary>
		/// <param name="items"> The items to copy. </param>
		public LicenseOptions(IEnumerable<string> items)
			: base(items)
		{
		}

		#endregion
	}
}
