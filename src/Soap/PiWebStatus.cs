/*
 * Reports the state of a PiWeb instance: its handle, report and database URIs, state, and an error
 * text. PiWebStatusRest adds a PiWeb URI, and ToPiWebStatus copies a PiWebStatusRest into a plain
 * PiWebStatus.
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
	public class PiWebStatus
	{
		/// <summary>
		/// This is a public field rather than a property, but both serializers still pick it up
		/// through its attributes.
		/// </summary>
		[XmlElement("error")]
		[DataMember(Name = "error")]
		public string Error;

		[XmlElement("handle")]
		[DataMember(Name = "handle")]
		public string PiWebHandle { get; set; }  // PiWeb Handle

		[XmlElement("reportUri")]
		[DataMember(Name = "reportUri")]
		public string ReportUri { get; set; }

		[XmlElement("databaseUri")]
		[DataMember(Name = "databaseUri")]
		public string DataBaseUri { get; set; }


		[XmlElement("state")]
		[DataMember(Name = "state")]
		public PiWebState State { get; set; }  // Zustand 
	}

	[Serializable]
	[XmlType(Namespace = "http://cmm-service.example/CmmService")]
	[DataContract(Namespace = "http://cmm-service.example/CmmService")]
	public class PiWebStatusRest : PiWebStatus
	{
		[XmlElement("piwebUri")]
		[DataMember(Name = "piwebUri")]
		public string PiWebUri { get; set; }
	}

	public static class PiWebStatusHelper
	{
		/// <summary>
		/// Copies every base member except PiWebUri, so the result serializes as the base type. A
		/// null status throws on the first member read.
		/// </summary>
		public static PiWebStatus ToPiWebStatus(this PiWebStatusRest status)
		{
			return new PiWebStatus
			{
				PiWebHandle = status.PiWebHandle,
				DataBaseUri = status.DataBaseUri,
				ReportUri = status.ReportUri,
				State = status.State,
				Error = status.Error,
			};
		}
	}
}
