namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	using System.Collections.Generic;

	/// <summary>
	/// Class describing a key-value-pair.
	/// </summary>
	public class Property
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Property" /> class.
		/// </summary>
		public Property ()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Property" /> class.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="value">The value.</param>
		public Property(string key, string value)
		{
			// Key and value are stored as given; null is allowed for both.
			this.Key = key;
			this.Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Property" /> class.
		/// </summary>
		/// <param name="keyValuePair">The key value pair.</param>
		public Property(KeyValuePair<string, string> keyValuePair)
		{
			// KeyValuePair is a struct, so this overload never gets a null pair, though Key or
			// Value may still be null.
			this.Key = keyValuePair.Key;
			this.Value = keyValuePair.Value;
		}

		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		/// <value>The key.</value>
		public string Key
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public string Value
		{
			get;
			set;
		}
	}
}
