using Zenlelio.WELVIREL.Cmm.CmmService.Rest.Converters;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// Dataset for all characteristics paths, which should be mapped into the report
	/// </summary>
	public class DataBinding
	{
		/// <summary>
		/// Gets or sets the paths.
		/// </summary>
		/// <value>
		/// The paths.
		/// </value>
		public PathsList Paths { get; set; }

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public MultiCharacteristicType Type { get; set; }

		/// <summary>
		/// Gets or sets the filter settings.
		/// </summary>
		/// <value>
		/// The filter.
		/// </value>
		public CharacteristicFilter Filter { get; set; }

		/// <summary>
		/// Gets or sets the sorting settings.
		/// </summary>
		/// <value>
		/// The order.
		/// </value>
		[Newtonsoft.Json.JsonConverter(typeof(SortCriteriaConverter))]
		public SortCriteria Order { get; set; }

	}
}
