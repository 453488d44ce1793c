/*
 * A Criteria subtype with no members of its own; only its type sets it apart from the other
 * Criteria kinds.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class OpenDesignerCriteria : Criteria
	{
		public OpenDesignerCriteria()
		{
		}
	}
}
