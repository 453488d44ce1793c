namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// Class to filter a characteristic.
	/// </summary>
	public class CharacteristicFilter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CharacteristicFilter" /> class.
		/// </summary>
		public CharacteristicFilter ()
		{
			// Minus one selects all depths and zero the current depth, so zero would narrow the
			// filter rather than disable it.
			this.CharacteristicDepth = -1;
			// False is also the default for a bool, so this assignment only states the documented
			// default.
			this.ToleratedOnly = false;
		}

		/// <summary>
		/// Gets or sets the attribute condition list.
		/// If the list is empty or null, the entry will be ignored.
		/// </summary>
		/// <value>The attribute condition list.</value>
		public AttributeConditions AttributeConditions { get; set; }

		/// <summary>
		/// Gets or sets the characteristic depth.
		/// -1 refers to all depths.
		/// 0 refers to the current characteristic depth.
		/// </summary>
		/// <value>The characteristic depth.</value>
		public int CharacteristicDepth { get; set; }

		/// <summary>
		/// Determines whether to get tolerated characteristics only.
		/// The default value is <c>false</c>.
		/// </summary>
		public bool ToleratedOnly { get; set; }

		/// <summary>
		/// Gets or sets the value condition list.
		/// </summary>
		public ValueConditions ValueConditions { get; set; }
	}
}
