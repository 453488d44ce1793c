namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Class to specify the parameters for awaiting server-side processing.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/CmmService")]
	[XmlType(Namespace = "http://www.vendor.example/CmmService")]
    public class UpdatePiWebHandleCriteria : Criteria
    {
        /// <summary>
        /// Gets or sets the PiWeb handle for a given method of the CmmService. The handle can be obtained through <see cref="CmmService.OpenDesigner(OpenDesignerCriteria)"/>, <see cref="CmmService.OpenMonitor(OpenMonitorCriteria)"/>, <see cref="CmmService.Print(PrintCriteria)"/> or <see cref="CmmService.SynchronizationStart(Synchronization.DatabaseSynchronizationSettings)"/>
        /// </summary>
        [XmlElement("piWebHandle")]
        [IsRequired]
        [DataMember(Name = "piWebHandle", IsRequired = true)]
        public string PiWebHandle { get; set; }
    }
}
