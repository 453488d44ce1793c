namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using System;

	/// <summary>
	/// Class to store the description of a single page.
	/// </summary>
	[Serializable]
	public class PageDescription
	{
		/// <summary>
		/// Gets or sets the descriptive name of the page describing the chosen characteristics.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }
		
		/// <summary>
		/// Gets or sets the parent part path informations for lightweight client
		/// </summary>
		/// <value>The parent part paths.</value>
		public PathInformationList ParentPartPaths { get; set; }
	}
}
