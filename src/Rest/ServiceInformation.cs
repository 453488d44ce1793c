/*
 * Holds service version values returned by GetServiceInformation, each kept as a string.
 */
namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    public class ServiceInformation
    {
        public string Version { get; set; }

        public string VersionWsdlMajor { get; set; }
        public string VersionWsdlMinor { get; set; }
    }
}
