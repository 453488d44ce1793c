/*
 * Declares an empty Catalog type for the SOAP data service.
 */
namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap.DataService.Soap
{
	public class Catalog
	{
	}
}
