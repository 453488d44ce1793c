namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest.DataService.Rest
{
	using System;
	using PiWeb.Api.Common.Client;

	/// <summary>
	/// The REST client through which <see cref="RestCmmClient"/> sends its requests.
	/// </summary>
	internal class InternalRestClient : RestClient
	{
		public InternalRestClient(Uri serverUri, string endpointName, ILoginRequestHandler loginRequestHandler)
			: base(serverUri, endpointName, loginRequestHandler)
		{
		}
	}
}
