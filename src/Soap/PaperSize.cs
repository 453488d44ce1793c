/*
 * A paper size given as width and height, both written as XML attributes. The empty constructor
 * lets serializers create an instance before setting the values; the other constructor sets both
 * at once.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[Serializable]
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class PaperSize
	{
		
		public PaperSize()
		{
		}

		public PaperSize(double width, double height)
		{
			Width = width;
			Height = height;
		}

		[IsRequired]
		[DataMember(Name = "width")]
		[XmlAttribute("width")]
		public double Width { get; set; }

		[IsRequired]
		[DataMember(Name = "height")]
		[XmlAttribute("height")]
		public double Height { get; set; }
	}
}
