// Stand-in for the CMM service: the routes RestCmmClient calls under "CmmServiceRest/", answered from
// the request and the state it keeps in memory. Rendering is not rebuilt: documents and thumbnails are
// placeholder bytes whose text names what was asked.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Zenlelio.WELVIREL.Cmm.CmmService.Rest;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Client;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Data;

namespace Zenlelio.WELVIREL.Cmm.CmmService.StandIn
{
    public static partial class StandInServer
    {
        private static readonly Version[] SupportedVersions = { new Version(1, 0, 0), new Version(2, 0, 0) };

        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            // Created documents wait here until the client deletes them; tests read them through the services.
            var documents = new ConcurrentDictionary<string, byte[]>();
            builder.Services.AddSingleton(documents);
            var app = builder.Build();
            var api = app.MapGroup("/CmmServiceRest");
            var settings = new ConcurrentDictionary<string, Unitcriteria>();
            var exports = new ConcurrentDictionary<string, ReportExportToFileCriteriaList>();

            api.MapGet("/", () => Json(new InterfaceVersionRange { SupportedVersions = SupportedVersions }));
            api.MapGet("ServiceInformation", () => Json(new ServiceInformation
            {
                Version = typeof(StandInServer).Assembly.GetName().Version.ToString(),
                VersionWsdlMajor = SupportedVersions.Max().Major.ToString(),
                VersionWsdlMinor = SupportedVersions.Max().Minor.ToString()
            }));

            api.MapGet("ReportInformation", (string report) => Json(new ReportInformation
            {
                FileName = FileName(report),
                DisplayName = Path.GetFileNameWithoutExtension(FileName(report)),
                Description = report
            }));
            api.MapGet("ReportThumbnails/Preview", (string report) => Placeholder($"preview thumbnail of {report}"));
            api.MapGet("ReportThumbnails/Master", (string report) => Placeholder($"master page thumbnail of {report}"));
            api.MapGet("ReportThumbnails/{page:int}", (int page, string report) => Placeholder($"thumbnail of page {page} of {report}"));
            api.MapGet("ReportThumbnails", (string report) => Placeholder($"thumbnails of all pages of {report}"));
            api.MapPost("Report", (string report) => Results.Ok());

            foreach (var format in Enum.GetValues<ExportFormat>())
            {
                api.MapPost($"{format}", async (HttpRequest request) =>
                {
                    var criteria = await Read<ReportExportCriteria>(request);
                    var handle = NewHandle();
                    documents[handle] = Encoding.UTF8.GetBytes($"{format} of {criteria.ReportUri}, pages {criteria.PageRange ?? "all"}");
                    return Json(handle);
                });
                api.MapGet($"{format}/{{handle}}/Data", (string handle) =>
                    documents.TryGetValue(handle, out var document) ? Results.Bytes(document) : Results.NotFound($"No {format} document {handle}"));
                api.MapDelete($"{format}/{{handle}}/Data", (string handle) =>
                    documents.TryRemove(handle, out _) ? Results.Ok() : Results.NotFound($"No {format} document {handle}"));
            }

            api.MapPost("ExportToFile", async (HttpRequest request) =>
            {
                var handle = NewHandle();
                exports[handle] = await Read<ReportExportToFileCriteriaList>(request);
                return Json(handle);
            });
            api.MapDelete("ExportToFile/{handle}/finish", (string handle) =>
            {
                if (!exports.TryRemove(handle, out var export))
                    return Results.NotFound($"No export {handle}");

                return Json(new ReportExportToFileResultList
                {
                    ExportFormat = export.ExportFormat,
                    Results = export.Reports.Select(r => new ReportExportToFileResult { TargetFile = r.TargetFile, ReportUri = r.ReportUri, PageRange = r.PageRange, Status = ProgressStatus.Finished }).ToList()
                });
            });

            api.MapPost("Print", () => Results.Ok());

            api.MapPost("Settings", async (HttpRequest request) =>
            {
                var setting = await Read<Unitcriteria>(request);
                settings[setting.UnitKey] = setting;
                return Results.Ok();
            });
            api.MapGet("Settings", (string key) => settings.TryGetValue(key, out var setting) ? Json(setting) : Results.NotFound($"No setting {key}"));

            var monitors = MapInstances(api, "Monitors");
            var designers = MapInstances(api, "Designers");
            var dialogs = MapInstances(api, "Dialogs");
            api.MapPost("Monitors", async (HttpRequest request) => Json(Open(monitors, "Monitors", await Read<OpenMonitorCriteria>(request))));
            api.MapPost("Designers", async (HttpRequest request) => Json(Open(designers, "Designers", await Read<OpenDesignerCriteria>(request))));
            foreach (var editor in new[] { "Measurements/Editor", "Characteristics/Editor" })
                api.MapPost(editor, () => Json(Open(dialogs, editor, null)));
            MapMeasurements(api, dialogs);
            MapConfiguration(api);

            return app;
        }

        /// <summary>
        /// Monitors, designers and dialogs: list, get, update and close, where closing a closed one succeeds again.
        /// </summary>
        private static ConcurrentDictionary<string, PiWebStatusRest> MapInstances(RouteGroupBuilder api, string route)
        {
            var instances = new ConcurrentDictionary<string, PiWebStatusRest>();
            api.MapGet(route, () => Json(instances.Values.ToArray()));
            api.MapGet($"{route}/{{handle}}", (string handle) => instances.TryGetValue(handle, out var status) ? Json(status) : Results.NotFound($"No instance {handle}"));
            api.MapPut($"{route}/{{handle}}", async (string handle, HttpRequest request) =>
            {
                if (!instances.TryGetValue(handle, out var status))
                    return Results.NotFound($"No instance {handle}");

                var criteria = await Read<UpdatePiWebHandleCriteria>(request);
                status.ReportUri = criteria.ReportUri;
                status.DataBaseUri = criteria.DataBaseUri;
                return Results.Ok();
            });
            api.MapDelete($"{route}/{{handle}}", (string handle) =>
            {
                instances.TryRemove(handle, out _);
                return Results.Ok();
            });
            return instances;
        }

        private static string Open(ConcurrentDictionary<string, PiWebStatusRest> instances, string openedBy, Criteria criteria)
        {
            var handle = NewHandle();
            instances[handle] = new PiWebStatusRest
            {
                PiWebHandle = handle,
                ReportUri = criteria?.ReportUri,
                DataBaseUri = criteria?.DataBaseUri,
                State = PiWebState.Opened,
                PiWebUri = $"{openedBy}/{handle}"
            };
            return handle;
        }

        private static string NewHandle()
        {
            return Guid.NewGuid().ToString("N");
        }

        private static string FileName(string reportUri)
        {
            return reportUri.Split('/', '\\').Last();
        }

        private static IResult Placeholder(string text)
        {
            return Results.Bytes(Encoding.UTF8.GetBytes(text));
        }

        private static async Task<T> Read<T>(HttpRequest request)
        {
            using (var reader = new StreamReader(request.Body))
                return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync(), RestClient.SerializerSettings);
        }

        private static IResult Json(object value)
        {
            return Results.Content(Serialize(value), "application/json");
        }

        private static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value, RestClient.SerializerSettings);
        }
    }
}
