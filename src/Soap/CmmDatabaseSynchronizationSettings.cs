/*
 * Holds the settings of a database synchronization between a source and a destination connection,
 * plus the configuration and catalogs, and decides whether they can be used. Check runs a fixed
 * sequence of tests and returns the first failure as a result code with an error, or Ok if none
 * fails; AreValid reduces that to a flag. Verify throws instead: first through the base class,
 * then for null members, then by verifying both connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Data;
using Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest;
using Zenlelio.WELVIREL.Synchronization.Soap;
#pragma warning disable 1591

namespace Zenlelio.WELVIREL.Cmm.CmmService.Soap
{
	[Serializable]
	public class CmmDatabaseSynchronizationSettings : DatabaseSynchronizationSettingsSoap
	{
		[System.Xml.Serialization.XmlElement("configuration")]
		public DataService.Soap.Configuration Configuration { get; set; }

		[System.Xml.Serialization.XmlElement("catalogs")]
		public List<DataService.Soap.Catalog> Catalogs { get; set; }

		[System.Xml.Serialization.XmlElement("source")]
		public DatabaseSynchronizationConnectionSettingsSoap Source { get; set; }

		[System.Xml.Serialization.XmlElement("destination")]
		public DatabaseSynchronizationConnectionSettingsSoap Destination { get; set; }

		/// <summary>
		/// These non-null defaults let Verify pass for a freshly created instance.
		/// </summary>
		public CmmDatabaseSynchronizationSettings()
		{
			Source = new DatabaseSynchronizationConnectionSettingsSoap();
			Destination = new DatabaseSynchronizationConnectionSettingsSoap();
			Catalogs = new List<DataService.Soap.Catalog>();
		}

		private static DataService.Soap.DatabaseSynchronizationInformation CheckError(DatabaseSynchronizationResult result, string message)
		{
			return new DataService.Soap.DatabaseSynchronizationInformation()
			{
				Result = result,
				Error = new Error(message)
			};
		}

		/// <summary>
		/// Order matters: a null Destination is caught by the url test, so the later tests can read
		/// Destination directly. Example: a non-empty url, no path rules and no duplicates, but
		/// Part null, ends in RootNotAllowed.
		/// </summary>
		public static DataService.Soap.DatabaseSynchronizationInformation Check(CmmDatabaseSynchronizationSettings settings)
		{
			if(settings == null)
				return CheckError(DatabaseSynchronizationResult.InvalidSettings, "The global synchronization settings are missing or invalid");

			if(string.IsNullOrEmpty(settings.Destination?.Url))
				return CheckError(DatabaseSynchronizationResult.InvalidDestinationUrl, "The destination url must not be empty");

			if(settings.Destination.Path.Any(p => string.IsNullOrWhiteSpace(p.Value)))
				return CheckError(DatabaseSynchronizationResult.InvalidRule, "One or more path rules are empty or invalid");

			if(settings.HasDuplicateDestinationAttributes)
				return CheckError(DatabaseSynchronizationResult.DuplicateMappings, "One or more attributes have duplicate mappings");

			// Part is tested only when there are no path rules, and then it must be set and must
			// not be the root.
			if(!settings.Destination.Path.Any())
			{
				if(settings.Destination.Part == null || settings.Destination.Part.IsRoot)
					return CheckError(DatabaseSynchronizationResult.RootNotAllowed, "The destination part must not be the root part");
			}

			return new DataService.Soap.DatabaseSynchronizationInformation()
			{
				Result = DatabaseSynchronizationResult.Ok
			};
		}

		public override bool AreValid => Check(this).Result == DatabaseSynchronizationResult.Ok;

		public override void Verify()
		{
			base.Verify();
			// string.Format prints null as empty text, so the message reads value '' for Source.
			if(Source == null) throw new InvalidOperationException(string.Format("value '{0}' for {1} is not allowed", Source, "Source"));
			if(Destination == null) throw new InvalidOperationException(string.Format("value '{0}' for {1} is not allowed", Destination, "Destination"));
			if(Catalogs == null) throw new InvalidOperationException(string.Format("value '{0}' for {1} is not allowed", Catalogs, "Catalogs"));

			Source.Verify();
			Destination.Verify();
		}
	}
}
