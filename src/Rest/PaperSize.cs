namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using System;
	using Newtonsoft.Json;

	/// <summary>
	/// Class to describe the paper size of a report page.
	/// </summary>
	[Serializable]
	public class PaperSize
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PaperSize"/> class.
		/// </summary>
		public PaperSize()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PaperSize"/> class.
		/// </summary>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
		public PaperSize(double width, double height)
		{
			// Width and Height are stored without checks, so zero or negative sizes are accepted.
			this.Width = width;
			this.Height = height;
		}

		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>The width.</value>
		[JsonProperty("width")]
		public double Width 
		{ 
			get; 
			set; 
		}

		/// <summary>
		/// Gets or sets the height.
		/// </summary>
		/// <value>The height.</value>
		[JsonProperty("height")]
		public double Height 
		{ 
			get; 
			set; 
		}
	}
}
