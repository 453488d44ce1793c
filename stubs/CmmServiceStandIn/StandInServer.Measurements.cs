// Stand-in for the CMM service: the measurement run, database synchronization and configuration routes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Zenlelio.WELVIREL.Cmm.CmmService.Rest;
using Zenlelio.WELVIREL.Cmm.CmmService.Rest.DataService.Rest;
using Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest;
using Zenlelio.WELVIREL.Synchronization.Rest;

namespace Zenlelio.WELVIREL.Cmm.CmmService.StandIn
{
    public static partial class StandInServer
    {
        private static readonly ConfigurationTemplate BuiltInTemplate = new ConfigurationTemplate
        {
            Group = "Default",
            Configuration = new Configuration
            {
                AttributeDefinitions = new[]
                {
                    new AbstractAttributeDefinition { Key = 4, Description = "Time" },
                    new AbstractAttributeDefinition { Key = 6, Description = "Operator" },
                    new AbstractAttributeDefinition { Key = 14, Description = "Part number" }
                }
            },
            Catalogs = new[] { new Catalog { Name = "Operators" } }
        };

        private static readonly ConfigurationTemplate GaugeTemplate = new ConfigurationTemplate
        {
            Group = "Gauge",
            Configuration = new Configuration
            {
                AttributeDefinitions = new[]
                {
                    new AbstractAttributeDefinition { Key = 4, Description = "Time" },
                    new AbstractAttributeDefinition { Key = 20, Description = "Gauge number" }
                }
            },
            Catalogs = new Catalog[0]
        };

        /// <summary>
        /// Each run checks the stored settings with the library's own Check; on success every measurement
        /// not yet synchronized gets a new destination id.
        /// </summary>
        private static void MapMeasurements(RouteGroupBuilder api, ConcurrentDictionary<string, PiWebStatusRest> dialogs)
        {
            CmmDatabaseSynchronizationSettings stored = null;
            var state = new DatabaseSynchronizationState();
            var sessions = new ConcurrentDictionary<string, DatabaseSynchronizationStatus>();

            DatabaseSynchronizationInformation Synchronize(IEnumerable<Guid> measurements)
            {
                lock (state)
                {
                    var information = CmmDatabaseSynchronizationSettings.Check(stored);
                    if (information.Result != DatabaseSynchronizationResult.Success)
                        return information;

                    foreach (var measurement in measurements.ToList().Where(m => !state.MeasurementUuidMapping.ContainsKey(m)))
                        state.MeasurementUuidMapping[measurement] = Guid.NewGuid();
                    state.LastSyncRun = DateTime.UtcNow;
                    return information;
                }
            }

            // Without a filter, every measurement the stand-in has seen is synchronized again.
            IEnumerable<Guid> Filtered(HttpRequest request)
            {
                var uuids = request.Query["measurementUuids"].ToString();
                var measurements = uuids.Length == 0 ? state.MeasurementUuidMapping.Keys : uuids.Split(',').Select(Guid.Parse);
                return short.TryParse(request.Query["limitResult"], out var limit) ? measurements.Take(limit) : measurements;
            }

            string Start(DatabaseSynchronizationInformation information)
            {
                var handle = NewHandle();
                sessions[handle] = new DatabaseSynchronizationStatus { IsRunning = true, Result = information.Result };
                return handle;
            }

            api.MapPost("Measurements/DatabaseSyncSettings", async (HttpRequest request) =>
            {
                stored = await Read<CmmDatabaseSynchronizationSettings>(request);
                return Results.Ok();
            });
            api.MapGet("Measurements/DatabaseSyncSettings", () => Json(stored));
            api.MapDelete("Measurements/DatabaseSyncSettings", () =>
            {
                stored = null;
                return Results.Ok();
            });
            api.MapPost("Measurements/DatabaseSyncSettingsDialog", () => Json(Open(dialogs, "Measurements/DatabaseSyncSettingsDialog", null)));

            foreach (var route in new[] { "Measurements/MeasurementRunFinished", "Measurements/MeasurementRunInteractiveFinished" })
                api.MapPost(route, async (HttpRequest request) => Json(Synchronize(await Read<Guid[]>(request))));
            foreach (var route in new[] { "Measurements/DatabaseSync", "Measurements/DatabaseSyncInteractive" })
                api.MapPost(route, (HttpRequest request) => Json(Synchronize(Filtered(request))));
            api.MapGet("Measurements/DatabaseMeasurementMapping", () =>
            {
                lock (state)
                    return Json(state.MeasurementUuidMapping.Select(m => new DatabaseSynchronizationMeasurementMapping { SourceId = m.Key, DestinationId = m.Value }).ToList());
            });

            api.MapPost("Measurements/AsyncMeasurementRunFinished", async (HttpRequest request) => Json(Start(Synchronize(await Read<Guid[]>(request)))));
            api.MapPost("Measurements/AsyncDatabaseSync", (HttpRequest request) => Json(Start(Synchronize(Filtered(request)))));
            api.MapGet("Measurements/AsyncDatabaseSync", (string handle) => sessions.TryGetValue(handle, out var status) ? Json(status) : Results.NotFound($"No session {handle}"));
            api.MapDelete("Measurements/AsyncDatabaseSync", (string handle) =>
            {
                if (!sessions.TryGetValue(handle, out var status))
                    return Results.NotFound($"No session {handle}");

                status.IsRunning = false;
                return Results.Ok();
            });
        }

        /// <summary>
        /// The stand-in runs on its built-in template; its template folder also holds a gauge template.
        /// </summary>
        private static void MapConfiguration(RouteGroupBuilder api)
        {
            api.MapGet("configurationTemplates/default", () => Json(BuiltInTemplate));
            api.MapGet("configurationTemplates/server", () => Json(BuiltInTemplate));
            api.MapGet("configurationTemplates/all", () => Json(new[] { BuiltInTemplate, GaugeTemplate }));
            api.MapGet("configurationKey", (string name) => Json(GeneratedKey(name)));
            api.MapGet("configuration/Data", () =>
            {
                var zip = new MemoryStream();
                using (var archive = new ZipArchive(zip, ZipArchiveMode.Create))
                using (var writer = new StreamWriter(archive.CreateEntry("configuration.json").Open()))
                    writer.Write(Serialize(BuiltInTemplate));
                return Results.Bytes(zip.ToArray(), "application/zip");
            });
            api.MapGet("UsedAttributeDefinitions", (string report, string pages) => Json(BuiltInTemplate.Configuration.AttributeDefinitions
                .Select(d => new AbstractAttributeDefinition { Key = d.Key, Description = $"{d.Description} ({FileName(report)}, pages {pages ?? "all"})" })));
        }

        /// <summary>
        /// FNV-1a over the name's UTF-8 bytes, folded to 16 bits: the same name gives the same key.
        /// </summary>
        private static ushort GeneratedKey(string name)
        {
            var hash = 2166136261;
            foreach (var b in Encoding.UTF8.GetBytes(name))
                hash = (hash ^ b) * 16777619;
            return (ushort)(hash ^ (hash >> 16));
        }
    }
}
