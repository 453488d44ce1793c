namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Identifies the default row template, which is configured on the PiWeb server 
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public class DefaultRowTemplateSelector : RowTemplateSelector
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DefaultRowTemplateSelector " /> class.
		/// </summary>
		public DefaultRowTemplateSelector()
		{
			// As with the detailed selector, only the constructor sets the category, since it is
			// never serialized.
			this.RowTemplateCategory = RowTemplateCategory.Default;
		}
	}
}
