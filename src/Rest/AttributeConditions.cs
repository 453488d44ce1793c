namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using System.Collections.Generic;

	/// <summary>
	/// Class to store a list of attribute conditions
	/// </summary>
	public class AttributeConditions : List<AttributeCondition>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AttributeConditions"/> class.
		/// Default constructor, needed for data contract (serialization).
		/// </summary>
		public AttributeConditions()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AttributeConditions"/> class and fills it with items from another list.
		/// </summary>
		public AttributeConditions(IEnumerable<AttributeCondition> items)
			: base(items)
		{
		}
	}
}
