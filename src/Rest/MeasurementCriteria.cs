namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// Class to filter measurements
	/// </summary>
	public class MeasurementCriteria
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MeasurementCriteria"/> class.
		/// Default constructor
		/// </summary>
		public MeasurementCriteria()
		{
			// Minus one is the default for LimitResult; the type is short, so values above 32767
			// cannot be given.
			this.LimitResult = -1;
		}

		/// <summary>
		/// Gets or sets the amount of measurements which are taken in to account for the report component creation.
		/// </summary>
		/// <value>The amount of measurements.</value>
		public short LimitResult { get; set; }

		/// <summary>
		/// Gets or sets the group by key.
		/// </summary>
		/// <value>The group by key.</value>
		public MeasurementCriteriaGroupBy GroupBy { get; set; }

		/// <summary>
		/// Gets or sets the attribute criteria which measurements of the currently selected part should be taken in to account (black list).
		/// </summary>
		/// <value>The characteristic filters.</value>
		public MeasurementCriteriaAttributeConditions AttributeConditions { get; set; }

		/// <summary>
		/// Gets or sets the measurement UUIDs.
		/// </summary>
		/// <value>The measurement UUIDs.</value>
		public GuidList MeasurementUuids { get; set; }
	}
}
