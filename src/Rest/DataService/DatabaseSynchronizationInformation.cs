namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest.DataService.Rest
{
	using PiWeb.Api.Common.Data;
	using Synchronization.Rest;

	/// <summary>
	/// The result of a database synchronization, with an error for a failed one.
	/// </summary>
	public class DatabaseSynchronizationInformation
	{
		public DatabaseSynchronizationResult Result { get; set; }

		public Error Error { get; set; }
	}
}
