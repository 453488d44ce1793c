namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Info about the row template
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public class DetailedRowTemplateSelector : RowTemplateSelector
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DetailedRowTemplateSelector " /> class.
		/// </summary>
		public DetailedRowTemplateSelector()
		{
			// The category is fixed by the constructor because the property is XmlIgnore and so
			// never arrives over the wire; the subclass type is the only thing that sets it.
			this.RowTemplateCategory = RowTemplateCategory.Detailed;
		}

		/// <summary>
		/// Defines what characteristics of this template should be fetched
		/// </summary>
		[XmlElement("characteristicFilter")]
		[DataMember(Name = "characteristicFilter")]
		public CharacteristicFilter CharacteristicFilter { get; set; }
	}
}
