/*
 * A Criteria subtype that adds print settings (printer, page range, scaling and print ticket) to
 * the inherited report selection.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class PrintCriteria : Criteria
	{
		[XmlElement("printSettings")]
		[DataMember(Name = "printSettings")]
		public PrintSettings PrintSettings { get; set; }
	}
}
