namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using PiWeb.Api.DataService.Rest;

	/// <summary>
	/// A condition on a single attribute
	/// </summary>
	public class AttributeCondition
	{
		/// <summary>
		/// Gets or sets the key of the attribute
		/// </summary>
		public ushort Key { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="Operation"/> used to compare the actual attribute this value
		/// </summary>
		public Operation Operation { get; set; }

		/// <summary>
		/// Gets or sets the value of the attribute
		/// </summary>
		public string Value { get; set; }
	}
}
