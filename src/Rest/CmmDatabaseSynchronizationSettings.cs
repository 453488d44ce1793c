namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
	#region USING DIRECTIVES

	using Newtonsoft.Json;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using PiWeb.Api.Common.Data;
	using PiWeb.Api.DataService.Rest;
	using Synchronization;
    using Synchronization.Rest;
    using DataService.Rest;
    using DatabaseSynchronizationConnectionSettings = Synchronization.Rest.DatabaseSynchronizationConnectionSettingsRest;
    #endregion

	/// <summary>
	/// Class containing all necessary information for a database synchronization
	/// </summary>
    [Serializable]
	public class CmmDatabaseSynchronizationSettings : DatabaseSynchronizationSettingsRest
	{
		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CmmDatabaseSynchronizationSettings"/> class.
		/// </summary>
		public CmmDatabaseSynchronizationSettings()
		{
			// Source, Destination and Catalogs start non-null so that Verify passes for a freshly
			// built instance and Check can use Destination after its null test.
			this.Source = new DatabaseSynchronizationConnectionSettings();
			this.Destination = new DatabaseSynchronizationConnectionSettings();
			this.Catalogs = new List<Catalog>();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the configuration.
		/// </summary>
		/// <value>The configuration.</value>
		[JsonProperty("configuration")]
		public Configuration Configuration { get; set; }

		/// <summary>
		/// Gets or sets the catalogs.
		/// </summary>
		/// <value>The catalogs.</value>
		[JsonProperty("catalogs")]
		public List<Catalog> Catalogs { get; set; }

		/// <summary>
		/// Gets or sets information about the source database
		/// </summary>
		[JsonProperty("source")]
		public DatabaseSynchronizationConnectionSettings Source { get; set; }

		/// <summary>
		/// Gets or sets information about the destination database
		/// </summary>
		[JsonProperty("destination")]
		public DatabaseSynchronizationConnectionSettings Destination { get; set; }

        #endregion

		#region Functions

		private static DatabaseSynchronizationInformation CheckError(DatabaseSynchronizationResult result, string message)
		{
			// The checks report failures as a result code with an Error message and do not throw.
			return new DatabaseSynchronizationInformation { Result = result, Error = new Error(message) };
		}

		/// <summary>
		/// Checks the synchronization settings for consistency.
		/// </summary>
		/// <param name="settings">The synchronization settings.</param>
		/// <returns>
		/// The synchronization information describing the result of the check.
		/// </returns>
		public static DatabaseSynchronizationInformation Check(CmmDatabaseSynchronizationSettings settings)
		{
			// The checks run in a fixed order and return the first failure, so a caller sees one
			// result code at a time.
			if (settings == null)
			{
				return CheckError(DatabaseSynchronizationResult.ConfigurationMissing, "The global synchronization settings are missing or invalid");
			}

			// The null-conditional covers both a missing Destination and a missing Url, and later
			// steps rely on Destination being non-null.
			if (string.IsNullOrEmpty(settings.Destination?.Url))
			{
				return CheckError(DatabaseSynchronizationResult.DestinationUrlInvalid, "The destination url must not be empty");
			}

			// Destination.Path is not null-checked here; a null Path would throw instead of
			// returning a result.
			if (settings.Destination.Path.Any(p => string.IsNullOrWhiteSpace(p.Value)))
			{
				return CheckError(DatabaseSynchronizationResult.PathRuleInvalid, "One or more path rules are empty or invalid");
			}

			if (settings.HasDuplicateDestinationAttributes)
			{
				return CheckError(DatabaseSynchronizationResult.DuplicateDestinationAttributes, "One or more attributes have duplicate mappings");
			}

			// An empty path together with a missing or root part would target the root part, which
			// cannot be replaced.
			if (!settings.Destination.Path.Any() && (settings.Destination.Part == null || settings.Destination.Part.IsRoot))
			{ // At the moment we can not replace the root part (part has to be different then (Guid.Empty))
				return CheckError(DatabaseSynchronizationResult.RootPathInvalid, "The destination part must not be the root part");
			}

			return new DatabaseSynchronizationInformation { Result = DatabaseSynchronizationResult.Success };
		}

		/// <summary>
		/// Gets a value indicating whether these settings are valid.
		/// </summary>
		/// <value>
		/// <see langword="true" /> if these settings are valid; otherwise, <see langword="false" />.
		/// </value>
		public override bool AreValid
		{
			get
			{
				// Validity is the same as Check reporting Success; the error text is discarded.
				return CmmDatabaseSynchronizationSettings.Check(this).Result == DatabaseSynchronizationResult.Success;
			}
		}

		/// <summary>
		/// Checks the state of the object for null references and coherence of the contained values.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Is thrown if the current filter expression has not a valid state.
		/// </exception>
		public override void Verify()
		{
			// Verify throws on null members, whereas Check returns a result code; the base checks
			// run first.
			base.Verify();

			if (this.Source == null)
			{
				throw new InvalidOperationException(string.Format("value '{0}' for {1} is not allowed", this.Source, "Source"));
			}

			if (this.Destination == null)
			{
				throw new InvalidOperationException(string.Format("value '{0}' for {1} is not allowed", this.Destination, "Destination"));
			}

			if (this.Catalogs == null)
			{
				throw new InvalidOperationException(string.Format("value '{0}' for {1} is not allowed", this.Catalogs, "Catalogs"));
			}

			// Source and Destination are verified only after the null checks above, so these calls
			// cannot hit a null reference.
			this.Source.Verify();
			this.Destination.Verify();
		}

		#endregion
	}
}
