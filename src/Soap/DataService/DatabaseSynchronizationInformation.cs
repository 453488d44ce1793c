/*
 * Pairs a result from the SOAP synchronization enum with an Error.
 */
namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap.DataService.Soap
{
	using PiWeb.Api.Common.Data;
	using Synchronization.Soap;

	public class DatabaseSynchronizationInformation
	{
		public DatabaseSynchronizationResult Result { get; set; }

		public Error Error { get; set; }
	}
}
