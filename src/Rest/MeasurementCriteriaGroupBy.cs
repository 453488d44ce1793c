namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using PiWeb.Api.DataService.Rest;

	/// <summary>
	/// Class to configure how and by which attribute measurements should be grouped.
	/// </summary>
	public class MeasurementCriteriaGroupBy
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MeasurementCriteriaGroupBy"/> class.
		/// Default constructor.
		/// </summary>
		public MeasurementCriteriaGroupBy()
		{
			// The default key is 4 with Grouped type; the attribute list from the Attribute
			// catalog gives the meaning of each key.
			this.Key = 4;
			this.GroupType = MeasurementCriteriaGroupType.Grouped;
		}

		/// <summary>
		/// Gets or sets a key for sorting/grouping the measurement (for all available keys call getCatalog with type: 'Attribute').
		/// </summary>
		/// <value>The group by key.</value>
		public ushort Key { get; set; }

		/// <summary>
		/// Gets or sets the group by type.
		/// </summary>
		/// <value>The type.</value>
		public MeasurementCriteriaGroupType GroupType { get; set; }

		/// <summary>
		/// Gets or sets the group by date time range type.
		/// </summary>
		public DateTimeRangeType DateTimeRangeType { get; set; }
	}
}
