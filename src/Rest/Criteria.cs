namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using PiWeb.Api.Common.Data;
	using Newtonsoft.Json;

	/// <summary>
	/// Contains rest specific optional paramters and <see cref="CmmService"/> methods arguments.
	/// </summary>
	public abstract class Criteria
	{
		/// <summary>
		/// Gets or sets identifies the report to open. 
		/// Alternatively you can specify a key via the data binding parameter.
		/// </summary>
		/// <value>
		/// The report URI.
		/// </value>
		public string ReportUri { get; set; }

		/// <summary>
		/// Gets or sets the data base URI, identifies to database to open the report with.
		/// </summary>
		/// <value>
		/// The data base URI.
		/// </value>
		public string DataBaseUri { get; set; }

		/// <summary>
		/// Gets or sets the measurement criteria.
		/// </summary>
		/// <value>
		/// The measurement criteria.
		/// </value>
		public MeasurementCriteria MeasurementCriteria { get; set; }

		/// <summary>
		/// Gets or sets the data binding: Key(s) and type(s) of the characteristics which are used to load &amp; update the report data.
		/// Alternatively you can specify a report via the report uri argument.
		/// </summary>
		/// <value>
		/// The data binding.
		/// </value>
		public DataBinding DataBinding { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="RowTemplateSelector"/> of the print criteria.
		/// </summary>
		/// <value>
		/// The row template properties.
		/// </value>
		[JsonConverter(typeof(Zenlelio.WELVIREL.Cmm.CmmService.Rest.Converters.RowTemplateSelectorConverter))]
		public RowTemplateSelector RowTemplateSelector { get; set; }
	}
}
