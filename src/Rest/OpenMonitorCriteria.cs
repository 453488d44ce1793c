namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// Contains rest specific optional paramters and <see cref="CmmService"/> methods arguments.
	/// </summary>
	public class OpenMonitorCriteria : Criteria
	{
		/// <summary>
		/// Gets or sets a value indicating whether the data provider panel should be hidden
		/// </summary>
		public bool HideDataProviderPanel { get; set; }
	}
}
