/*
 * Drives the measurement synchronization calls of RestCmmClient against a fresh server for each
 * test. The calls store and read sync settings, report finished runs, synchronize synchronously,
 * interactively and through sessions, and read configuration templates and attribute definitions.
 * Most tests first store valid settings from SynchronizationSettingsTests.RestWith, since without
 * them the server answers ConfigurationMissing. Outcomes are checked through
 * GetDatabaseMeasurementMapping, whose source IDs show which runs have been synchronized. Guids
 * are sorted before comparison because the tests do not rely on mapping order.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xunit;
using Zenlelio.WELVIREL.Cmm.CmmService.Rest;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Client;
using Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest;
using Zenlelio.WELVIREL.Synchronization;
using Zenlelio.WELVIREL.Synchronization.Rest;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Tests
{
    public class MeasurementJobTests : StandInTests
    {
        /// <summary>
        /// Three run IDs generated once for the class and shared by its tests; each test has its
        /// own server, so reusing them carries no state between tests.
        /// </summary>
        private static readonly Guid[] Runs = { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };

        /// <summary>
        /// Stores settings built with Fault.None, which pass Check; synchronizations need these
        /// settings to succeed.
        /// </summary>
        private Task StoreValidSettings()
        {
            return Client.SetDatabaseSyncSettings(SynchronizationSettingsTests.RestWith(SynchronizationSettingsTests.Fault.None));
        }

        /// <summary>
        /// Source IDs of all mappings, sorted, so they can be compared without relying on order.
        /// </summary>
        private async Task<Guid[]> MappedSources()
        {
            return (await Client.GetDatabaseMeasurementMapping()).Select(m => m.SourceId).OrderBy(g => g).ToArray();
        }

        [Fact]
        public async Task SyncSettingsAndTheirDialog()
        {
            var settings = SynchronizationSettingsTests.RestWith(SynchronizationSettingsTests.Fault.None);
            // Adds a path rule to otherwise valid settings, so the read-back shows that rules are
            // stored.
            settings.Destination.Path.Add(new PathRule { Value = "{Model}" });
            await Client.SetDatabaseSyncSettings(settings);

            var read = await Client.GetDatabaseSyncSettings();
            Assert.Equal("{Model}", Assert.Single(read.Destination.Path).Value);
            Assert.Equal("Gear", Assert.Single(read.Destination.Part.Elements).Value);
            // The two mappings added by Apply come back in insertion order, with destination keys
            // 10 and 20.
            Assert.Equal(new ushort[] { 10, 20 }, read.AttributeMappings.Select(m => m.DestinationKey));

            await Client.DeleteDatabaseSyncSettings();
            // After a delete, reading answers null rather than 404.
            Assert.Null(await Client.GetDatabaseSyncSettings());

            var dialog = await Client.OpenDatabaseSyncSettingsDialog();
            Assert.Equal("Measurements/DatabaseSyncSettingsDialog/" + dialog, (await Client.GetDialogStatus(dialog)).PiWebUri);
        }

        [Fact]
        public async Task MeasurementRunsFinished()
        {
            // With no settings stored, the call answers ConfigurationMissing with the same message
            // Check gives for null settings, and it maps nothing.
            var missing = await Client.MeasurementRunFinished(Runs);
            Assert.Equal(DatabaseSynchronizationResult.ConfigurationMissing, missing.Result);
            Assert.Equal("The global synchronization settings are missing or invalid", missing.Error.Message);
            Assert.Empty(await Client.GetDatabaseMeasurementMapping());

            await StoreValidSettings();
            // Two runs go through the plain call and the third through the interactive one; both
            // paths must add mappings the same way.
            Assert.Equal(DatabaseSynchronizationResult.Success, (await Client.MeasurementRunFinished(Runs.Take(2).ToArray())).Result);
            Assert.Equal(DatabaseSynchronizationResult.Success, (await Client.MeasurementRunInteractiveFinished(Runs.Skip(2).ToArray())).Result);

            var mapping = (await Client.GetDatabaseMeasurementMapping()).ToList();
            Assert.Equal(Runs.OrderBy(g => g), mapping.Select(m => m.SourceId).OrderBy(g => g));
            // Each run gets a new destination ID that differs from every run ID and from the
            // others, so three distinct values remain after Except.
            Assert.Equal(3, mapping.Select(m => m.DestinationId).Except(Runs).Distinct().Count());
        }

        [Fact]
        public async Task DatabaseSynchronizations()
        {
            await StoreValidSettings();

            // LimitResult 2 caps the run at the first two of the three listed IDs, as the mapping
            // check below shows.
            var filtered = await Client.PerformDatabaseSynchronization(new MeasurementFilterAttributes { MeasurementUuids = Runs, LimitResult = 2 });
            Assert.Equal(DatabaseSynchronizationResult.Success, filtered.Result);
            Assert.Equal(Runs.Take(2).OrderBy(g => g), await MappedSources());
            var destinations = (await Client.GetDatabaseMeasurementMapping()).Select(m => m.DestinationId).OrderBy(g => g).ToArray();

            // A null filter on the interactive call succeeds but leaves the mapping exactly as
            // before: no run is added, and existing destinations keep their IDs.
            Assert.Equal(DatabaseSynchronizationResult.Success, (await Client.PerformDatabaseSynchronizationInteractive(null)).Result);
            Assert.Equal(destinations, (await Client.GetDatabaseMeasurementMapping()).Select(m => m.DestinationId).OrderBy(g => g));

            await Client.PerformDatabaseSynchronizationInteractive(new MeasurementFilterAttributes { MeasurementUuids = Runs.Skip(2).ToArray() });
            await Client.PerformDatabaseSynchronization(null);
            // Filtered or null, the calls end with exactly three mappings, so no run is mapped
            // twice.
            Assert.Equal(Runs.OrderBy(g => g), await MappedSources());
        }

        [Fact]
        public async Task AsynchronousSynchronizations()
        {
            // Started before any settings exist, so this session must end in ConfigurationMissing
            // even though settings are stored right after.
            var unconfigured = await Client.AsyncMeasurementRunFinished(Runs);
            await StoreValidSettings();
            var session = await Client.StartDatabaseSynchronization(new MeasurementFilterAttributes { MeasurementUuids = Runs.Take(1).ToArray() });

            var status = await Client.GetDatabaseSynchronizationState(session);
            // The session still reports running while its result is already Success and the run is
            // already mapped; running ends only with FinishDatabaseSynchronization.
            Assert.True(status.IsRunning);
            Assert.Equal(DatabaseSynchronizationResult.Success, status.Result);
            Assert.Equal(DatabaseSynchronizationResult.ConfigurationMissing, (await Client.GetDatabaseSynchronizationState(unconfigured)).Result);
            Assert.Equal(Runs.Take(1), await MappedSources());

            await Client.FinishDatabaseSynchronization(session);
            Assert.False((await Client.GetDatabaseSynchronizationState(session)).IsRunning);
            // An unknown session ID answers 404.
            var unknown = await Assert.ThrowsAsync<WrappedServerErrorException>(() => Client.FinishDatabaseSynchronization("unknown"));
            Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
        }

        [Fact]
        public async Task ConfigurationTemplatesKeysAndExport()
        {
            var builtIn = await Client.GetBuiltInDefaultConfiguration();
            var server = await Client.GetServerConfiguration(forceRefresh: true);
            var all = await Client.GetAllPossibleConfigurations();

            Assert.Equal("Default", builtIn.Group);
            // The server configuration must carry the same attribute keys, in the same order, as
            // the built-in default.
            Assert.Equal(builtIn.Configuration.AttributeDefinitions.Select(d => d.Key), server.Configuration.AttributeDefinitions.Select(d => d.Key));
            // Exactly two templates, Default and then Gauge.
            Assert.Equal(new[] { "Default", "Gauge" }, all.Select(t => t.Group));

            // A generated key depends only on its name: the same name gives the same key twice,
            // and another name gives a different one.
            Assert.Equal(await Client.GetGeneratedKey("Tooth count"), await Client.GetGeneratedKey("Tooth count"));
            Assert.NotEqual(await Client.GetGeneratedKey("Tooth count"), await Client.GetGeneratedKey("Gauge number"));

            // The export is a zip archive whose single entry is a JSON ConfigurationTemplate; its
            // group must match the server configuration read above.
            using (var archive = new ZipArchive(new MemoryStream(await Client.ExportCurrentCmmConfiguration())))
            {
                var exported = JsonConvert.DeserializeObject<ConfigurationTemplate>(new StreamReader(Assert.Single(archive.Entries).Open()).ReadToEnd());
                Assert.Equal(server.Group, exported.Group);
            }
        }

        [Fact]
        public async Task UsedAttributeDefinitions()
        {
            var named = await Client.GetUsedAttributeDefinitions("cmm-reports/Gear.ptx", new[] { 1, 3, 4 });
            var all = await Client.GetUsedAttributeDefinitions("cmm-reports/Gear.ptx");

            // The description of key 4 echoes the report file name and the requested pages joined
            // by commas, or "all" when no pages are given.
            Assert.Equal("Time (Gear.ptx, pages 1,3,4)", named.First(d => d.Key == 4).Description);
            Assert.Equal("Time (Gear.ptx, pages all)", all.First(d => d.Key == 4).Description);
        }
    }
}
