namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using System;
	using Newtonsoft.Json;

	/// <summary>
	/// Class containing information about the status of a PiWeb operation
	/// </summary>
	[Serializable]
	public class PiWebStatus
	{
		/// <summary>
		/// Gets or sets the PiWeb handle.
		/// </summary>
		/// <value>The handle.</value>
		[JsonProperty("handle")]
		public string PiWebHandle { get; set; }
		/// <summary>
		/// Gets or sets the report uri.
		/// </summary>
		/// <value>The report uri.</value>
		[JsonProperty("reportUri")]
		public string ReportUri { get; set; }
		/// <summary>
		/// Gets or sets the data base uri.
		/// </summary>
		/// <value>The data base uri.</value>
		[JsonProperty("databaseUri")]
		public string DataBaseUri { get; set; }

		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		/// <value>The status.</value>
		[JsonProperty("state")]
		public PiWebState State { get; set; }

		/// <summary>
		/// Gets or sets the error, if the operation has failed.
		/// </summary>
		/// <value>
		/// The error.
		/// </value>
		[JsonProperty("error")]
		public string Error { get; set; }
	}

	/// <summary>
	/// Class containing information about the status of a PiWeb operation, including the PiWeb URI
	/// </summary>
	[Serializable]
	public class PiWebStatusRest : PiWebStatus
	{
		/// <summary>
		/// Gets or sets the PiWeb URI.
		/// </summary>
		/// <value>The PiWeb URI.</value>
		[JsonProperty("piwebUri")]
		public string PiWebUri { get; set; }
	}

	/// <summary>
	/// Help methods for <see cref="PiWebStatusRest"/>
	/// </summary>
	public static class PiWebStatusHelper
	{
		/// <summary>
		/// Transform this instance to pi web status.
		/// </summary>
		/// <param name="status">The status.</param>
		public static PiWebStatus ToPiWebStatus(this PiWebStatusRest status)
		{
			// The copy leaves out PiWebUri, which the base type does not have; a null status
			// throws a NullReferenceException here.
			return new PiWebStatus
				   {
					   PiWebHandle = status.PiWebHandle,
					   DataBaseUri = status.DataBaseUri,
					   ReportUri = status.ReportUri,
					   State = status.State,
					   Error = status.Error
				   };
		}
	}
}
