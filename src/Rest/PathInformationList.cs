namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using PiWeb.Api.DataService.Rest;
	using System.Collections.Generic;

	/// <summary>
	/// Class to store all informations needed for a path in a list
	/// </summary>
	public class PathInformationList : List<PathInformation>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PathInformationList"/> class.
		/// Default constructor, needed for data contract (serialization).
		/// </summary>
		public PathInformationList()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PathInformationList"/> class and fills it with items from another list.
		/// </summary>
		/// <param name="items">The items to copy.</param>
		public PathInformationList(IEnumerable<PathInformation> items)
			: base(items)
		{
		}
	}
}
