namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using System.Collections.Generic;
	using PiWeb.Api.DataService.Rest;

	/// <summary>
	/// A class for a list of paths. Just used to specify a root element for the serialization.
	/// </summary>
	public class PathsList : List<PathInformation>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PathsList"/> class.
		/// Default constructor, needed for data contract (serialization).
		/// </summary>
		public PathsList()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PathsList"/> class and fills it with items from another list.
		/// </summary>
		/// <param name="items">The items to copy.</param>
		public PathsList(IEnumerable<PathInformation> items)
			: base(items)
		{
		}
	}
}
