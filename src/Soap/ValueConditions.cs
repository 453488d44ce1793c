namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Value conditions of previously filtered characteristics
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public class ValueConditions
	{
		/// <summary>
		/// Out of tolerane (nominal) filter
		/// </summary>
		[DataMember(Name = "outOfTolerance")]
		[XmlElement("outOfTolerance")]
		[DefaultValue(false)]
		public bool OutOfTolerance { get; set; }

		/// <summary>
		/// Out of warning limit (yellow) filter.
		/// </summary>
		[DataMember(Name = "outOfWarningLimit")]
		[XmlElement("outOfWarningLimit")]
		[DefaultValue(false)]
		public bool OutOfWarningLimit { get; set; }

		/// <summary>
		/// Only fetch elements with an actual value
		/// </summary>
		/// <value>A value indicating whether actual values should be fetched exclusively.</value>
		[DataMember(Name = "withActualValuesOnly")]
		[XmlElement("withActualValuesOnly")]
		[DefaultValue(false)]
		public bool WithActualValuesOnly { get; set; }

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
