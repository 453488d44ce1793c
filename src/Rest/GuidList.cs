namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Class to store a list of <see cref="Guid"/>s.
	/// </summary>
	public class GuidList : List<Guid>
	{
		/// <summary>
		///  Initializes a new instance of the <see cref="GuidList"/> class.
		///  Default constructor.
		/// </summary>
		public GuidList()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GuidList"/> class and fills it with items from another list.
		/// </summary>
		/// <param name="items">The items to copy.</param>
		public GuidList(IEnumerable<Guid> items)
			: base(items)
		{
		}
	}
}
