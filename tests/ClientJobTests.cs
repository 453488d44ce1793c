/*
 * Exercises the report, monitor, designer, dialog, export, print and settings calls of
 * RestCmmClient against the server that StandInTests starts anew for each test. Each test runs the
 * client through an open, update, query and close sequence and checks the server's answers.
 * Closing the same handle twice must be accepted, and a later lookup of a closed or consumed
 * handle must fail with HTTP 404 wrapped in WrappedServerErrorException. Thumbnail and export
 * bytes are decoded as UTF-8 text because the server answers with readable strings that name the
 * report and page range. Every not-found case goes through the shared AssertNotFound helper.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zenlelio.WELVIREL.Cmm.CmmService.Rest;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Client;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Tests
{
    public class ClientJobTests : StandInTests
    {
        /// <summary>
        /// Main report path for these tests; the expected thumbnail strings are built from it, so
        /// changing it changes what the server must echo back.
        /// </summary>
        private const string Report = "cmm-reports/Gear.ptx";

        /// <summary>
        /// The interface versions the server must advertise, in this order; Assert.Equal compares
        /// the arrays element by element, so the order matters as well as the contents.
        /// </summary>
        private static readonly Version[] StandInVersions = { new Version(1, 0, 0), new Version(2, 0, 0) };

        /// <summary>
        /// Runs the call and requires WrappedServerErrorException with status 404; any other
        /// exception type, another status or no exception at all fails the test.
        /// </summary>
        private static async Task AssertNotFound(Func<Task> call)
        {
            Assert.Equal(HttpStatusCode.NotFound, (await Assert.ThrowsAsync<WrappedServerErrorException>(call)).StatusCode);
        }

        [Fact]
        public async Task ServiceAndInterfaceInformation()
        {
            var service = await Client.GetServiceInformation();
            var range = await Client.GetInterfaceInformation();
            var matrix = await Client.GetFeatureMatrix();

            // The WSDL version is compared as a pair of strings, so "2" and "0" must match exactly
            // rather than numerically.
            Assert.Equal(("2", "0"), (service.VersionWsdlMajor, service.VersionWsdlMinor));
            Assert.NotEmpty(service.Version);
            Assert.Equal(StandInVersions, range.SupportedVersions);
            // The feature matrix carries its own version range, and it must agree with the one
            // GetInterfaceInformation returns.
            Assert.Equal(StandInVersions, matrix.InterfaceVersionRange.SupportedVersions);
        }

        [Fact]
        public async Task InterfaceInformation_FallsBackToVersion1WhereTheRootIsNotFound()
        {
            // A client rooted at a sub-path the server does not serve, so the interface root
            // answers not found there.
            var client = new RestCmmClient(new Uri(ServerUri, "elsewhere/"));

            // Instead of failing on that not-found answer, the client is expected to report
            // version 1.0.0 as the only supported version.
            Assert.Equal(new[] { new Version(1, 0, 0) }, (await client.GetInterfaceInformation()).SupportedVersions);
        }

        [Fact]
        public async Task ReportInformationThumbnailsAndCreation()
        {
            var information = await Client.GetReportInformation(Report);
            // Every await in the array runs before Select, but Select with a method group decodes
            // lazily, so decoding happens only when Assert.Equal enumerates it, after
            // CreateReport.
            var thumbnails = new[]
            {
                await Client.GetReportThumbnail(Report),
                await Client.GetReportMasterPageThumbnail(Report),
                await Client.GetReportPageThumbnail(Report, 3),
                await Client.GetReportAllThumbnails(Report)
            }.Select(Encoding.UTF8.GetString);
            // CreateReport returns nothing to inspect; the test only requires that it does not
            // throw.
            await Client.CreateReport(Report);

            // DisplayName is expected to be the file name without its extension, so "Gear.ptx"
            // gives "Gear".
            Assert.Equal(("Gear.ptx", "Gear"), (information.FileName, information.DisplayName));
            Assert.Equal(new[]
            {
                "preview thumbnail of " + Report, "master page thumbnail of " + Report, "thumbnail of page 3 of " + Report, "thumbnails of all pages of " + Report
            }, thumbnails);
        }

        [Fact]
        public async Task Monitors()
        {
            // The first monitor names a database; the second gives only a report.
            var first = await Client.OpenMonitor(new OpenMonitorCriteria { ReportUri = Report, DataBaseUri = "db1" });
            var second = await Client.OpenMonitor(new OpenMonitorCriteria { ReportUri = "cmm-reports/Shaft.ptx" });
            // Retargets the first monitor to another report and database; its status below must
            // show these new values, not the ones it was opened with.
            await Client.UpdateMonitor(new UpdatePiWebHandleCriteria { ReportUri = "cmm-reports/Housing.ptx", DataBaseUri = "db2" }, first);

            // Both sides are sorted because the test does not rely on the order in which
            // GetAllMonitorStatus lists the monitors.
            Assert.Equal(new[] { first, second }.OrderBy(h => h), (await Client.GetAllMonitorStatus()).Select(s => s.PiWebHandle).OrderBy(h => h));
            var status = await Client.GetMonitorStatus(first);
            Assert.Equal(("cmm-reports/Housing.ptx", "db2", PiWebState.Opened), (status.ReportUri, status.DataBaseUri, status.State));

            await Client.CloseMonitor(first);
            // A second close of the same handle must not throw, and it must not remove the other
            // monitor.
            await Client.CloseMonitor(first);
            Assert.Equal(second, Assert.Single(await Client.GetAllMonitorStatus()).PiWebHandle);
            await AssertNotFound(() => Client.GetMonitorStatus(first));
        }

        [Fact]
        public async Task Designers()
        {
            var first = await Client.OpenDesigner(new OpenDesignerCriteria { ReportUri = Report });
            var second = await Client.OpenDesigner(new OpenDesignerCriteria { ReportUri = "cmm-reports/Shaft.ptx" });
            // Here the second handle is updated and closed, the reverse of Monitors, so an update
            // or close is shown to touch only its own handle.
            await Client.UpdateDesigner(new UpdatePiWebHandleCriteria { ReportUri = "cmm-reports/Housing.ptx" }, second);

            Assert.Equal(2, (await Client.GetAllDesignerStatus()).Length);
            Assert.Equal("cmm-reports/Housing.ptx", (await Client.GetDesignerStatus(second)).ReportUri);
            // The first designer still shows the report it was opened with.
            Assert.Equal(Report, (await Client.GetDesignerStatus(first)).ReportUri);

            await Client.CloseDesigner(second);
            await Client.CloseDesigner(second);
            Assert.Equal(first, Assert.Single(await Client.GetAllDesignerStatus()).PiWebHandle);
            await AssertNotFound(() => Client.GetDesignerStatus(second));
        }

        [Fact]
        public async Task EditorsOpenDialogs()
        {
            // Both editors return handles that GetDialogStatus, UpdateDialog and CloseDialog
            // accept, so editors are listed and closed as dialogs.
            var measurements = await Client.OpenMeasurementEditor();
            var characteristics = await Client.OpenCharacteristicsEditor();
            await Client.UpdateDialog(new UpdatePiWebHandleCriteria { ReportUri = Report }, characteristics);

            Assert.Equal(2, (await Client.GetAllDialogStatus()).Length);
            // PiWebUri is the prefix followed by the handle, so a handle "d1" would give
            // "Measurements/Editor/d1".
            Assert.Equal("Measurements/Editor/" + measurements, (await Client.GetDialogStatus(measurements)).PiWebUri);
            Assert.Equal(Report, (await Client.GetDialogStatus(characteristics)).ReportUri);

            await Client.CloseDialog(measurements);
            await Client.CloseDialog(measurements);
            Assert.Equal(characteristics, Assert.Single(await Client.GetAllDialogStatus()).PiWebHandle);
            await AssertNotFound(() => Client.GetDialogStatus(measurements));
        }

        [Fact]
        public async Task PdfAndXpsExports()
        {
            // PageRange is passed through verbatim; "1,2-4" reappears unchanged in the server's
            // answer.
            var pdf = await Client.CreatePdfAsync(new ReportExportCriteria { ReportUri = Report, PageRange = "1,2-4" });
            // With no PageRange the server's text says "pages all".
            var xps = await Client.CreateXpsAsync(new ReportExportCriteria { ReportUri = "cmm-reports/Shaft.ptx" });

            Assert.Equal("Pdf of cmm-reports/Gear.ptx, pages 1,2-4", Encoding.UTF8.GetString(pdf));
            Assert.Equal("Xps of cmm-reports/Shaft.ptx, pages all", Encoding.UTF8.GetString(xps));
            // The server registers a ConcurrentDictionary<string, byte[]>; after both exports have
            // returned it must hold no entries.
            Assert.Empty(Services.GetRequiredService<ConcurrentDictionary<string, byte[]>>());
        }

        [Fact]
        public async Task ExportToFileAndPrint()
        {
            // Starts an XPS export of two reports and returns a handle; the files are collected
            // afterwards through FinishExportToFile.
            var handle = await Client.ExportToFile(new ReportExportToFileCriteriaList
            {
                ExportFormat = ExportFormat.Xps,
                Reports = new List<ReportExportToFileCriteria>
                {
                    new ReportExportToFileCriteria { ReportUri = Report, TargetFile = "cmm-reports/out/Gear.xps", PageRange = "2" },
                    new ReportExportToFileCriteria { ReportUri = "cmm-reports/Shaft.ptx", TargetFile = "cmm-reports/out/Shaft.xps" }
                }
            });
            // Returns one result per report, in the order the reports were requested.
            var results = await Client.FinishExportToFile(handle);
            // Print returns nothing to check; it must only complete without throwing.
            await Client.Print(new PrintCriteria { ReportUri = Report, PrintSettings = new PrintSettings { PrinterName = "Office", PageRange = "1" } });

            Assert.Equal(ExportFormat.Xps, results.ExportFormat);
            Assert.All(results.Results, r => Assert.Equal(ProgressStatus.Finished, r.Status));
            // The second report had no PageRange, so its result must carry null for it.
            Assert.Equal(new[] { ("cmm-reports/out/Gear.xps", Report, "2"), ("cmm-reports/out/Shaft.xps", "cmm-reports/Shaft.ptx", null) },
                results.Results.Select(r => (r.TargetFile, r.ReportUri, r.PageRange)));
            // A handle can be finished only once; finishing it again answers 404.
            await AssertNotFound(() => Client.FinishExportToFile(handle));
        }

        [Fact]
        public async Task Settings()
        {
            // Each Unitcriteria pairs a setting name with a unit, and it is read back by that
            // name.
            await Client.UpdateSetting(new Unitcriteria("Length", "mm"));
            await Client.UpdateSetting(new Unitcriteria("Angle", "deg"));

            Assert.Equal("mm", (await Client.GetSetting("Length")).UnitValue);
            Assert.Equal("deg", (await Client.GetSetting("Angle")).UnitValue);
            // A name that was never set answers 404 rather than returning an empty value.
            await AssertNotFound(() => Client.GetSetting("Temperature"));
        }
    }
}
