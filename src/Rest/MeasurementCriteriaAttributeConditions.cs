namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using System.Collections.Generic;

	/// <summary>
	/// Class to store a list of attribute conditions
	/// </summary>
	public class MeasurementCriteriaAttributeConditions : List<AttributeCondition>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MeasurementCriteriaAttributeConditions"/> class.
		/// Default constructor, needed for data contract (serialization).
		/// </summary>
		public MeasurementCriteriaAttributeConditions()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MeasurementCriteriaAttributeConditions"/> class and fills it with items from another list.
		/// </summary>
		public MeasurementCriteriaAttributeConditions(IEnumerable<AttributeCondition> items)
			: base(items)
		{
		}
	}
}
