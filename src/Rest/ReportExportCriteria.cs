namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	/// <summary>
	/// Contains rest specific optional parameters and <see cref="CmmService"/> methods arguments.
	/// </summary>
	public class ReportExportCriteria : Criteria
	{
		/// <summary>
		/// Gets or sets the page range. i.e. 1,2-10
		/// </summary>
		/// <value>The page range.</value>
		public string PageRange { get; set; }
	}
}
