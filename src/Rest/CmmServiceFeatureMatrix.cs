namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using PiWeb.Api.Common.Client;
	using PiWeb.Api.Common.Data;

	/// <summary>
	/// Feature matrix of the CmmService, based on the supported interface version range
	/// </summary>
	public class CmmServiceFeatureMatrix : FeatureMatrix
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CmmServiceFeatureMatrix" /> class.
		/// </summary>
		/// <param name="interfaceVersionRange">The interface version range.</param>
		public CmmServiceFeatureMatrix(InterfaceVersionRange interfaceVersionRange)
			: base(interfaceVersionRange)
		{
		}
	}
}
