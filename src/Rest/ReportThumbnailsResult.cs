/*
 * Carries raw thumbnail bytes together with their thumbnail type.
 */
using Zenlelio.WELVIREL.Cmm.CmmService;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	public class ReportThumbnailsResult
	{
		public byte[] Result { get; set; }

		public ThumbnailType Type { get; set; }
	}
}
