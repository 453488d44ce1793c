namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Base class for all row templates
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
	public abstract class RowTemplateSelector
	{
		/// <summary>
		/// Category of the RowTemplate
		/// </summary>
		[XmlIgnore]
		// The RowTemplateCategory is an implementation detail and should not be exposed to the user (so it is not exposed in the REST variant).
		// Removing it as well from the SOAP variant would break client compatibility. Therefor it should stay ignored.
		public RowTemplateCategory RowTemplateCategory { get; set; }
	}
}
