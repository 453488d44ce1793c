/*
 * Print options sent with a request. Both serializers ignore the PrintTicket object itself, which
 * travels as its XML text through SerializedPrintTicket.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Printing;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class PrintSettings
	{
		[XmlElement("printerName")]
		[DataMember(Name = "printerName")]
		public String PrinterName { get; set; }

		[XmlElement("pageRange")]
		[DataMember(Name = "pageRange")]
		public String PageRange { get; set; }

		[XmlElement("scaleOption")]
		[DataMember(Name = "scaleOption")]
		[DefaultValue(PrintScaleOptions.None)]
		public PrintScaleOptions ScaleOption { get; set; }

		[XmlElement("printTicket")]
		[DataMember(Name = "printTicket")]
		public string SerializedPrintTicket
		{
			// With no ticket the getter returns an empty string, which the setter turns back into
			// a null ticket.
			get { return PrintTicket != null ? new StreamReader(PrintTicket.GetXmlStream()).ReadToEnd() : ""; }
			
			set
			{
				// Clearing first means an empty or null value removes any previous ticket; any
				// other text is parsed from its UTF-8 bytes.
				PrintTicket = null;
				if(!String.IsNullOrEmpty(value))
					PrintTicket = new PrintTicket(new MemoryStream(Encoding.UTF8.GetBytes(value)));
			}
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public PrintTicket PrintTicket { get; set; }
	}
}
