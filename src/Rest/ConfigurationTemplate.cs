namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	#region using directives

	using PiWeb.Api.DataService.Rest;

	#endregion

	/// <summary>
	/// Class to store model specific configurations
	/// </summary>
	public class ConfigurationTemplate
	{
		/// <summary>
		/// Gets or sets the name of the model
		/// </summary>
		/// <value>The name of the first model level</value>
		public string Group { get; set; }

		/// <summary>
		/// Gets or sets the template configuration
		/// </summary>
		/// <value>The configuration.</value>
		public Configuration Configuration { get; set; }

		/// <summary>
		/// Gets or sets the catalogs.
		/// </summary>
		/// <value>The catalogs.</value>
		public Catalog[] Catalogs { get; set; }
	}
}
