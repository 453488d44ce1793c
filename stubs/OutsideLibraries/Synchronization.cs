// Stand-in replacement for an outside library: the database synchronization settings and results.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest;

namespace Zenlelio.WELVIREL.Synchronization
{
    /// <summary>
    /// Maps a source attribute to a destination attribute.
    /// </summary>
    public class AttributeMapping
    {
        public ushort SourceKey { get; set; }

        public ushort DestinationKey { get; set; }
    }

    /// <summary>
    /// One rule of the destination path.
    /// </summary>
    public class PathRule
    {
        public string Value { get; set; }
    }

    public abstract class DatabaseSynchronizationSettings
    {
        public List<AttributeMapping> AttributeMappings { get; set; } = new List<AttributeMapping>();

        [JsonIgnore]
        [XmlIgnore]
        public bool HasDuplicateDestinationAttributes => AttributeMappings.GroupBy(m => m.DestinationKey).Any(g => g.Count() > 1);

        [JsonIgnore]
        [XmlIgnore]
        public virtual bool AreValid => !HasDuplicateDestinationAttributes;

        public virtual void Verify()
        {
            if (AttributeMappings == null)
                throw new InvalidOperationException(string.Format("value '{0}' for {1} is not allowed", AttributeMappings, "AttributeMappings"));
        }
    }

    public abstract class DatabaseSynchronizationConnectionSettings
    {
        public string Url { get; set; }

        public PathInformation Part { get; set; }

        public List<PathRule> Path { get; set; } = new List<PathRule>();

        public void Verify()
        {
            if (Path == null)
                throw new InvalidOperationException(string.Format("value '{0}' for {1} is not allowed", Path, "Path"));
        }
    }
}

namespace Zenlelio.WELVIREL.Synchronization.Rest
{
    public class DatabaseSynchronizationSettingsRest : DatabaseSynchronizationSettings
    {
    }

    public class DatabaseSynchronizationConnectionSettingsRest : DatabaseSynchronizationConnectionSettings
    {
    }

    public enum DatabaseSynchronizationResult
    {
        Success,
        ConfigurationMissing,
        DestinationUrlInvalid,
        PathRuleInvalid,
        DuplicateDestinationAttributes,
        RootPathInvalid
    }

    /// <summary>
    /// The state of an asynchronous synchronization session.
    /// </summary>
    public class DatabaseSynchronizationStatus
    {
        public bool IsRunning { get; set; }

        public DatabaseSynchronizationResult Result { get; set; }
    }
}

namespace Zenlelio.WELVIREL.Synchronization.Soap
{
    public class DatabaseSynchronizationSettingsSoap : DatabaseSynchronizationSettings
    {
    }

    public class DatabaseSynchronizationConnectionSettingsSoap : DatabaseSynchronizationConnectionSettings
    {
    }

    public enum DatabaseSynchronizationResult
    {
        Ok,
        InvalidSettings,
        InvalidDestinationUrl,
        InvalidRule,
        DuplicateMappings,
        RootNotAllowed
    }
}
