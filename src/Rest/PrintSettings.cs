namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using System;
	using System.IO;
	using System.Text;
	using System.Printing;

	/// <summary>
	/// Serializable container class with all necessary properties to print a report
	/// </summary>
	public class PrintSettings
	{
		/// <summary>
		/// Gets or sets the name of the printer.
		/// </summary>
		/// <value>The name of the printer.</value>
		public string PrinterName { get; set; }

		/// <summary>
		/// Gets or sets the page range. i.e. 1,2-10
		/// </summary>
		/// <value>The page range.</value>
		public string PageRange { get; set; }

		/// <summary>
		/// Gets or sets the scale options. i.e. AT_MOST_ONE_PAGE_PER_SHEET
		/// </summary>
		/// <value>The scale options.</value>
		public PrintScaleOptions ScaleOption { get; set; }

		/// <summary>
		/// Gets or sets the serialized print ticket.
		/// </summary>
		/// <example> <code>&lt;PrintTicket version='1' xmlns='http://schemas.microsoft.com/windows/2003/08/printing/printticket' xmlns:ns0000='http://schemas.microsoft.com/windows/2003/08/printing/printcapabilities'&gt;&lt;ns0000:PageSize&gt;&lt;Width&gt;7007874&lt;/Width&gt;&lt;Height&gt;9921133&lt;/Height&gt;&lt;/ns0000:PageSize&gt;&lt;Feature name='ns0000:PageOrientation'&gt;&lt;Option name='ns0000:Landscape' /&gt;&lt;/Feature&gt;&lt;/PrintTicket&gt;</code></example>
		/// <value>The serialized print ticket.</value>
		public string SerializedPrintTicket
		{
			// The getter returns an empty string rather than null when no ticket is set, so a
			// round trip through this property turns a null ticket into an empty string.
			get
			{
				if (this.PrintTicket != null)
				{
					// Every read builds the XML again from PrintTicket, so edits made to
					// PrintTicket show up in the serialized form.
					return new StreamReader(this.PrintTicket.GetXmlStream()).ReadToEnd();
				}

				return "";
			}

			set
			{
				// The old ticket is cleared first so that null or empty input leaves no ticket at
				// all; invalid XML makes the PrintTicket constructor throw, and in that case the
				// ticket stays null.
				this.PrintTicket = null;

				if (!string.IsNullOrEmpty(value))
				{
					// The text is encoded as UTF-8 before parsing, so the XML it holds must fit
					// that encoding.
					this.PrintTicket = new PrintTicket(new MemoryStream(Encoding.UTF8.GetBytes(value)));
				}
			}
		}

		/// <summary>
		/// Gets or sets the print ticket.
		/// </summary>
		/// <value>The print ticket.</value>
		public PrintTicket PrintTicket { get; set; }
	}
}
