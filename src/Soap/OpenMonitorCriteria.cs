/*
 * A Criteria subtype that adds one flag, HideDataProviderPanel. Because its default is false, it
 * is left out of the XML when false and reads as false when missing.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class OpenMonitorCriteria : Criteria
	{
		[XmlElement("hideDataProviderPanel")]
		[DataMember(Name = "hideDataProviderPanel")]
		[DefaultValue(false)]
		public bool HideDataProviderPanel { get; set; }

		public OpenMonitorCriteria()
		{
		}
	}
}
