namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Dataset to set up settings for the tolerance usage order
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService", TypeName = "ToleranceUsageOrderByCriteria")]
	public class ToleranceUsageSortCriteria : SortCriteria
	{
		/// <summary>
		/// Gets or sets the order direction.
		/// </summary>
		/// <value> The sort direction. </value>
		[DataMember(Name = "sortDirection")]
		[XmlElement("sortDirection")]
		public SortDirection SortDirection { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether disabling the measurement count evalution.
		/// </summary>
		/// <value>A value indicating whether evaluation only on the latest measurement.</value>
		/// <remarks>By default only the latest measurement is considered, running over all physical measurements.</remarks>
		[DataMember(Name = "evaluateLastMeasurementOnly")]
		[XmlElement("evaluateLastMeasurementOnly")]
		[DefaultValue(false)]
		public bool EvaluateLastMeasurementOnly { get; set; }
	}
}
