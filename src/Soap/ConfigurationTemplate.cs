/*
 * Pairs a configuration and its catalog array with a group name, and carries no serialization
 * attributes.
 */
namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	public class ConfigurationTemplate
	{
		public string Group { get; set; }
		public DataService.Soap.Configuration Configuration { get; set; }
		public DataService.Soap.Catalog[] Catalogs { get; set; }
	}
}
