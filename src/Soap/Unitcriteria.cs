namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	#region Using Directives

	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	#endregion

	/// <summary>
	/// Unit criteria containing the option key and the option value
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public class Unitcriteria
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Unitcriteria"/> class.
		/// </summary>
		/// <param name="unitKey">The unit key.</param>
		/// <param name="unitValue">The unit value.</param>
		public Unitcriteria(string unitKey, string unitValue)
		{
			// Both values are stored as given, without checking for null or empty, although the
			// properties are marked as required.
			this.UnitKey = unitKey;
			this.UnitValue = unitValue;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Unitcriteria"/> class.
		/// </summary>
		public Unitcriteria()
		{
		}

		/// <summary>
		/// Gets or sets the unit key.
		/// </summary>
		/// <value>
		/// The unit key.
		/// </value>
		[DataMember(Name = "unitKey")]
		[XmlElement("unitKey")]
		[IsRequired]
		public string UnitKey { get; set; }

		/// <summary>
		/// Gets or sets the unit value.
		/// </summary>
		/// <value>
		/// The unit value.
		/// </value>
		[DataMember(Name = "unitValue")]
		[XmlElement("unitValue")]
		[IsRequired]
		public string UnitValue { get; set; }
	}
}
