using System;
using System.Collections.Generic;
using Zenlelio.WELVIREL.Cmm.CmmService;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	[Serializable]
	public class ReportInformation
	{
		public PaperSize PaperSize { get; set; }

		public string DisplayName { get; set; }

		public string FileName { get; set; }

		public string Description { get; set; }

		public string LastModifiedBy { get; set; }

		public DateTime LastModified { get; set; }

		public string Creator { get; set; }

		public DateTime Created { get; set; }

		public int PageCount { get; set; }

		public Properties Properties { get; set; }

		public string Version { get; set; }

		/// <summary>
		/// Nullable to tell unset apart from false; see ShouldSerializeIsGenericReport.
		/// </summary>
		public bool? IsGenericReport { get; set; }

		public bool StartInFullScreenMode { get; set; }

		/// <summary>
		/// Indicate if the data provider control (to select an other report) should be showen or not
		/// </summary>
		public bool DisableDataProviderControl { get; set; }

		/// <summary>
		/// Indicate if the data provider control (to select an other report) should be hidden initially, but can be shown with an explicit show command
		/// </summary>
		public bool HideDataProviderControlByDefault { get; set; }
		
		public LicenseOptions LicenseOptions { get; set; }

		public PageDescriptions PageDescriptions { get; set; }

		/// <summary>
		/// File size in bytes
		/// </summary>
		public long FileSize { get; set; }

		/// <summary>
		/// Json.NET calls this by naming convention, so IsGenericReport is left out of the output
		/// when null instead of being written as null.
		/// </summary>
		public bool ShouldSerializeIsGenericReport()
		{
			return IsGenericReport != null;
		}

		public ThumbnailUris ThumbnailUris { get; set; }
	}

	/// <summary>
	/// A set, so duplicate option names collapse to one; the copy constructor drops repeats from
	/// the source.
	/// </summary>
	public class LicenseOptions : HashSet<string>
	{
		public LicenseOptions()
		{
		}

		public LicenseOptions(IEnumerable<string> items)
			: base(items)
		{
		}
	}

	/// <summary>
	/// Named collection types give the contract stable names; the copy constructors accept any
	/// sequence.
	/// </summary>
	public class PageDescriptions : List<PageDescription>
	{
		public PageDescriptions()
		{
		}

		public PageDescriptions(IEnumerable<PageDescription> items)
			: base(items)
		{
		}
	}

	public class ThumbnailUris : List<string>
	{
		public ThumbnailUris()
		{
		}

		public ThumbnailUris(IEnumerable<string> items)
			: base(items)
		{
		}
	}

	public class Properties : List<Property>
	{
		public Properties()
		{
		}

		public Properties(IEnumerable<Property> items)
			: base(items)
		{
		}
	}
}
