namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// Contains rest specific optional parameters and <see cref="CmmService"/> methods arguments.
	/// </summary>
	public class PrintCriteria : Criteria
	{
		/// <summary>
		/// Gets or sets the <see cref="Rest.PrintSettings"/> of the print criteria.
		/// </summary>
		/// <value>
		/// The print settings.
		/// </value>
		public PrintSettings PrintSettings { get; set; }
	}
}
