using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Client;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Data;
using Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest;
using Zenlelio.WELVIREL.Synchronization.Rest;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    /// <summary>
    /// Client for the CMM service REST endpoints. Every request goes through the inherited
    /// _RestClient, whose paths are relative to the "CmmServiceRest/" base segment under the server
    /// URI.
    /// </summary>
    public class RestCmmClient : CommonRestClientBase, IRestCmmClient
    {
        #region Private fields

        #endregion

        #region Public constructors

        /// <summary>
        /// With no server URI given, the client targets port 8080 on the loopback address. The
        /// trailing slash on both the host URI and "CmmServiceRest/" matters, because relative
        /// paths are appended after it.
        /// </summary>
        public RestCmmClient(Uri serverUri = null, ILoginRequestHandler loginRequestHandler = null) : base(new DataService.Rest.InternalRestClient(serverUri ?? new Uri("http://127.0.0.1:8080/"), "CmmServiceRest/", loginRequestHandler))
        {
        }

        #endregion

        #region IRestCmmClient Members

        /// <summary>
        /// Caches the result of the last feature matrix fetch. It is only reused when a caller asks
        /// for a fetch behavior other than AlwaysFetch.
        /// </summary>
        private CmmServiceFeatureMatrix _FeatureMatrix;

        /// <summary>
        /// Retrieves the feature matrix
        /// </summary>
        public Task<CmmServiceFeatureMatrix> GetFeatureMatrix(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The public entry point always goes back to the server, so the cached matrix is
            // replaced on every call.
            return GetFeatureMatrixInternal(FetchBehavior.AlwaysFetch, cancellationToken);
        }

        /// <summary>
        /// Retrieves information about the service
        /// </summary>
        public Task<ServiceInformation> GetServiceInformation(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<ServiceInformation>(RequestBuilder.CreateGet("ServiceInformation"), cancellationToken);
        }

        /// <summary>
        /// Retrieves information about a report
        /// </summary>
        public Task<ReportInformation> GetReportInformation(string reportUrl, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<ReportInformation>(RequestBuilder.CreateGet("ReportInformation", ParameterDefinition.Create("report", reportUrl)), cancellationToken);
        }

        /// <summary>
        /// Get the thumbnail of a free page of the given report
        /// </summary>
        public Task<byte[]> GetReportThumbnail(string reportUrl, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.RequestBytes(RequestBuilder.CreateGet("ReportThumbnails/Preview", ParameterDefinition.Create("report", reportUrl)), cancellationToken);
        }

        /// <summary>
        /// Get the thumbnail of the master page of the given report
        /// </summary>
        public Task<byte[]> GetReportMasterPageThumbnail(string reportUrl, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.RequestBytes(RequestBuilder.CreateGet("ReportThumbnails/Master", ParameterDefinition.Create("report", reportUrl)), cancellationToken);
        }

        /// <summary>
        /// Get the thumbnail of the given page of the given report
        /// </summary>
        public Task<byte[]> GetReportPageThumbnail(string reportUrl, int reportPage, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The page number is placed in the path rather than the query, so any integer,
            // including zero or negative values, is sent as given.
            return _RestClient.RequestBytes(RequestBuilder.CreateGet($"ReportThumbnails/{reportPage}", ParameterDefinition.Create("report", reportUrl)), cancellationToken);
        }

        /// <summary>
        /// Get the thumbnail of all pages of the given report
        /// </summary>
        public Task<byte[]> GetReportAllThumbnails(string reportUrl, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.RequestBytes(RequestBuilder.CreateGet("ReportThumbnails", ParameterDefinition.Create("report", reportUrl)), cancellationToken);
        }

        /// <summary>
        /// Creates a report in the background
        /// </summary>
        public Task CreateReport(string reportUrl, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This POST carries no body. The report is identified only by the "report" query
            // parameter.
            return _RestClient.Request(RequestBuilder.CreatePost("Report", Payload.Empty, ParameterDefinition.Create("report", reportUrl)), cancellationToken);
        }

        /// <summary>
        /// Creates a PiWeb monitor instance based on the criteria given and opens it.
        /// </summary>
        public Task<string> OpenMonitor(OpenMonitorCriteria criteria, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<string>(RequestBuilder.CreatePost("Monitors", Payload.Create(criteria)), cancellationToken);
        }

        /// <summary>
        /// Update a PiWeb monitor instance based on the given criteria. Monitor instance will close automatically after one hour has passed without updating it.
        /// </summary>
        public Task UpdateMonitor(UpdatePiWebHandleCriteria criteria, string monitorHandle, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The handle is inserted into the path unescaped, so a handle containing "/" or "?"
            // would change the target route.
            return _RestClient.Request(RequestBuilder.CreatePut($"Monitors/{monitorHandle}", Payload.Create(criteria)), cancellationToken);
        }

        /// <summary>
        /// Closes a PiWeb monitor instance. Silently succeeds if the monitor has already been closed, i.e., idempotent.
        /// </summary>
        public Task CloseMonitor(string monitorHandle, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request(RequestBuilder.CreateDelete($"Monitors/{monitorHandle}"), cancellationToken);
        }

        /// <summary>
        /// Retrieves information about all currently open monitor instances.
        /// </summary>
        public Task<PiWebStatusRest[]> GetAllMonitorStatus(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<PiWebStatusRest[]>(RequestBuilder.CreateGet("Monitors"), cancellationToken);
        }

        /// <summary>
        /// Retrieves information about a specific monitor instance.
        /// </summary>
        public Task<PiWebStatusRest> GetMonitorStatus(string monitorHandle, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<PiWebStatusRest>(RequestBuilder.CreateGet($"Monitors/{monitorHandle}"), cancellationToken);
        }

        /// <summary>
        /// Creates a PiWeb designer instance based on the criteria given and opens it.
        /// </summary>
        public Task<string> OpenDesigner(OpenDesignerCriteria criteria)
        {
            // Unlike most members, this call takes no cancellation token and cannot be cancelled
            // by the caller.
            return _RestClient.Request<string>(RequestBuilder.CreatePost("Designers", Payload.Create(criteria)), CancellationToken.None);
        }

        /// <summary>
        /// Update a PiWeb designer instance based on the given criteria. Designer instance will close automatically after one hour has passed without updating it.
        /// </summary>
        public Task UpdateDesigner(UpdatePiWebHandleCriteria criteria, string designerHandle, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request(RequestBuilder.CreatePut($"Designers/{designerHandle}", Payload.Create(criteria)), cancellationToken);
        }

        /// <summary>
        /// Closes a PiWeb designer instance. Silently succeeds if the designer has already been closed, i.e., idempotent.
        /// </summary>
        public Task CloseDesigner(string designerHandle, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request(RequestBuilder.CreateDelete($"Designers/{designerHandle}"), cancellationToken);
        }

        /// <summary>
        /// Retrieves information about all currently open designer instances.
        /// </summary>
        public Task<PiWebStatusRest[]> GetAllDesignerStatus(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<PiWebStatusRest[]>(RequestBuilder.CreateGet("Designers"), cancellationToken);
        }

        /// <summary>
        /// Retrieves information about a specific designer instance.
        /// </summary>
        public Task<PiWebStatusRest> GetDesignerStatus(string designerHandle, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<PiWebStatusRest>(RequestBuilder.CreateGet($"Designers/{designerHandle}"), cancellationToken);
        }

        /// <summary>
        /// Get the PiWeb report as PDF
        /// </summary>
        public Task<byte[]> CreatePdfAsync(ReportExportCriteria criteria, CancellationToken cancellationToken = default(CancellationToken))
        {
            return CreateAsync(ExportFormat.Pdf, criteria, cancellationToken);
        }

        /// <summary>
        /// Get the XPS report
        /// </summary>
        public Task<byte[]> CreateXpsAsync(ReportExportCriteria criteria, CancellationToken cancellationToken = default(CancellationToken))
        {
            return CreateAsync(ExportFormat.Xps, criteria, cancellationToken);
        }

        /// <summary>
        /// Export is a three-step exchange. The POST returns a handle, a GET downloads the finished
        /// document, and a DELETE then removes it from the server, whether or not the download
        /// succeeded. If the first step fails, no download is attempted.
        /// </summary>
        private async Task<byte[]> CreateAsync(ExportFormat format, ReportExportCriteria criteria, CancellationToken cancellationToken)
        {
            // PiWeb needs some time to calculate the pdf document.
            // Hence: First, retrieve the handle for the future download:
            string handle = await StartCreation(format, criteria, cancellationToken).ConfigureAwait(false);

            // Then: Fetch the created document:
            try
            {
                return await FetchCreatedDocument(format, handle, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                await DeleteCreatedDocument(format, handle, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The enum name becomes the path segment, so ExportFormat.Pdf posts to "Pdf" and
        /// ExportFormat.Xps posts to "Xps". Renaming an enum member changes the route.
        /// </summary>
        private Task<string> StartCreation(ExportFormat format, ReportExportCriteria criteria, CancellationToken cancellationToken)
        {
            return _RestClient.Request<string>(RequestBuilder.CreatePost($"{format}", Payload.Create(criteria)), cancellationToken);
        }

        /// <summary>
        /// This serves both PDF and XPS, since the format is taken from the format argument.
        /// </summary>
        private Task<byte[]> FetchCreatedDocument(ExportFormat format, string handle, CancellationToken cancellationToken)
        {
            return _RestClient.RequestBytes(RequestBuilder.CreateGet($"{format}/{handle}/Data"), cancellationToken);
        }

        private Task DeleteCreatedDocument(ExportFormat format, string handle, CancellationToken cancellationToken)
        {
            return _RestClient.Request(RequestBuilder.CreateDelete($"{format}/{handle}/Data"), cancellationToken);
        }

        /// <summary>
        /// Signal CMM service to export the given reports
        /// </summary>
        public Task<string> ExportToFile(ReportExportToFileCriteriaList criteria, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<string>(RequestBuilder.CreatePost("ExportToFile", Payload.Create(criteria)), cancellationToken);
        }

        /// <summary>
        /// Finish the export to file session and retrieve the results
        /// </summary>
        public Task<ReportExportToFileResultList> FinishExportToFile(string handle, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Finishing the session uses DELETE, and that DELETE also returns the result list. The
            // handle comes from ExportToFile.
            return _RestClient.Request<ReportExportToFileResultList>(RequestBuilder.CreateDelete($"ExportToFile/{handle}/finish"), cancellationToken);
        }

        /// <summary>
        /// Signal CmmService to print a report
        /// </summary>
        public Task Print(PrintCriteria criteria, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request(RequestBuilder.CreatePost("Print", Payload.Create(criteria)), cancellationToken);
        }

        /// <summary>
        /// Opens the measurement editor in PiWeb.
        /// </summary>
        public Task<string> OpenMeasurementEditor()
        {
            // This call and OpenCharacteristicsEditor are also not cancellable, because they
            // always pass CancellationToken.None.
            return _RestClient.Request<string>(RequestBuilder.CreatePost("Measurements/Editor", Payload.Empty), CancellationToken.None);
        }

        /// <summary>
        /// Opens the characteristics editor in PiWeb.
        /// </summary>
        public Task<string> OpenCharacteristicsEditor()
        {
            return _RestClient.Request<string>(RequestBuilder.CreatePost("Characteristics/Editor", Payload.Empty), CancellationToken.None);
        }

        /// <summary>
        /// Updates the database with a list of measurement runs.
        /// </summary>
        public Task<DataService.Rest.DatabaseSynchronizationInformation> MeasurementRunFinished(Guid[] measurementUuids, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<DataService.Rest.DatabaseSynchronizationInformation>(RequestBuilder.CreatePost("Measurements/MeasurementRunFinished", Payload.Create(measurementUuids)), cancellationToken);
        }

        /// <summary>
        /// Updates the database with a list of measurement runs interactive.
        /// </summary>
        public Task<DataService.Rest.DatabaseSynchronizationInformation> MeasurementRunInteractiveFinished(Guid[] measurementUuids, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<DataService.Rest.DatabaseSynchronizationInformation>(RequestBuilder.CreatePost("Measurements/MeasurementRunInteractiveFinished", Payload.Create(measurementUuids)), cancellationToken);
        }
        
        /// <summary>
        /// Updates the database with a list of measurement runs asynchronously.
        /// </summary>
        public Task<string> AsyncMeasurementRunFinished(Guid[] measurementUuids, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Unlike MeasurementRunFinished, this returns a handle string instead of
            // synchronization information, and the work completes on the server after the call
            // returns.
            return _RestClient.Request<string>(RequestBuilder.CreatePost("Measurements/AsyncMeasurementRunFinished", Payload.Create(measurementUuids)), cancellationToken);
        }

        /// <summary>
        /// Performs a synchronization with a result database.
        /// </summary>
        public Task<DataService.Rest.DatabaseSynchronizationInformation> PerformDatabaseSynchronization(MeasurementFilterAttributes filter, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null filter adds no filter parameters, so the request is sent with the base path
            // only.
            return _RestClient.Request<DataService.Rest.DatabaseSynchronizationInformation>(RequestBuilder.CreatePost("Measurements/DatabaseSync", Payload.Empty, filter?.ToParameterDefinition()), cancellationToken);
        }

        /// <summary>
        /// Performs a synchronization with a result database.
        /// </summary>
        public Task<DataService.Rest.DatabaseSynchronizationInformation> PerformDatabaseSynchronizationInteractive(MeasurementFilterAttributes filter, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<DataService.Rest.DatabaseSynchronizationInformation>(RequestBuilder.CreatePost("Measurements/DatabaseSyncInteractive", Payload.Empty, filter?.ToParameterDefinition()), cancellationToken);
        }

        /// <summary>
        /// Performs an asynchronous synchronization with a result database. Asynchronous sessions must be signaled to be finished.
        /// Until then the session will keep track of changes within PiWeb
        /// </summary>
        public Task<string> StartDatabaseSynchronization(MeasurementFilterAttributes filter, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The returned handle is needed for GetDatabaseSynchronizationState and
            // FinishDatabaseSynchronization. The session keeps tracking changes until it is
            // finished.
            return _RestClient.Request<string>(RequestBuilder.CreatePost("Measurements/AsyncDatabaseSync", Payload.Empty, filter?.ToParameterDefinition()), cancellationToken);
        }

        /// <summary>
        /// Returns the state of an asynchronous running synchronization with a result database.
        /// </summary>
        public Task<DatabaseSynchronizationStatus> GetDatabaseSynchronizationState(string handle, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<DatabaseSynchronizationStatus>(RequestBuilder.CreateGet("Measurements/AsyncDatabaseSync", ParameterDefinition.Create("handle", handle)), cancellationToken);
        }

        /// <summary>
        /// Signaling the server to finish an asynchronous database synchronization.
        /// </summary>
        public Task FinishDatabaseSynchronization(string handle, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Ends the session started by StartDatabaseSynchronization. The handle is passed as a
            // query parameter, not in the path.
            return _RestClient.Request(RequestBuilder.CreateDelete("Measurements/AsyncDatabaseSync", ParameterDefinition.Create("handle", handle)), cancellationToken);
        }
        public Task<CmmDatabaseSynchronizationSettings> GetDatabaseSyncSettings(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<CmmDatabaseSynchronizationSettings>(RequestBuilder.CreateGet("Measurements/DatabaseSyncSettings"), cancellationToken);
        }
        public Task<string> OpenDatabaseSyncSettingsDialog(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<string>(RequestBuilder.CreatePost("Measurements/DatabaseSyncSettingsDialog", Payload.Empty), cancellationToken);
        }

        public Task SetDatabaseSyncSettings(CmmDatabaseSynchronizationSettings syncSettings, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request(RequestBuilder.CreatePost("Measurements/DatabaseSyncSettings", Payload.Create(syncSettings)), cancellationToken);
        }

        public Task DeleteDatabaseSyncSettings(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request(RequestBuilder.CreateDelete("Measurements/DatabaseSyncSettings"), cancellationToken);
        }

        public Task<IEnumerable<DatabaseSynchronizationMeasurementMapping>> GetDatabaseMeasurementMapping(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<IEnumerable<DatabaseSynchronizationMeasurementMapping>>(RequestBuilder.CreateGet("Measurements/DatabaseMeasurementMapping"), cancellationToken);
        }

        /// <summary>
        /// Retrieves the built-in default configuration of the CmmService.
        /// </summary>
        public Task<ConfigurationTemplate> GetBuiltInDefaultConfiguration(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<ConfigurationTemplate>(RequestBuilder.CreateGet("configurationTemplates/default"), cancellationToken);
        }

        /// <summary>
        /// Retrieves the current configuration of the CmmService.
        /// </summary>
        public Task<ConfigurationTemplate> GetServerConfiguration(bool forceRefresh = false, CancellationToken cancellationToken = default(CancellationToken))
        {
            // bool.ToString yields "True" or "False", and that exact text is what the server
            // receives.
            return _RestClient.Request<ConfigurationTemplate>(RequestBuilder.CreateGet("configurationTemplates/server", ParameterDefinition.Create("forceRefresh", forceRefresh.ToString())), cancellationToken);
        }

        /// <summary>
        /// Retrieves all configuration templates in the default folder of the CmmService.
        /// </summary>
        public Task<List<ConfigurationTemplate>> GetAllPossibleConfigurations(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<List<ConfigurationTemplate>>(RequestBuilder.CreateGet("configurationTemplates/all"), cancellationToken);
        }

        /// <summary>
        /// Retrieves a key for a configuration name.
        /// </summary>
        public Task<ushort> GetGeneratedKey(string name, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<ushort>(RequestBuilder.CreateGet("configurationKey", ParameterDefinition.Create("name", name)), cancellationToken);
        }

        /// <summary>
        /// Exports the current configuration into a zip file and returns the binary data.
        /// </summary>
        public Task<byte[]> ExportCurrentCmmConfiguration(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.RequestBytes(RequestBuilder.CreateGet("configuration/Data"), cancellationToken);
        }

        public Task<AbstractAttributeDefinition[]> GetUsedAttributeDefinitions(string reportUrl, int[] pages = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null and empty page arrays are treated alike: the "pages" parameter is omitted
            // entirely.
            if (pages == null || pages.Length == 0)
            {
                return _RestClient.Request<AbstractAttributeDefinition[]>(RequestBuilder.CreateGet("UsedAttributeDefinitions", ParameterDefinition.Create("report", reportUrl)), cancellationToken);
            }

            // Pages are sent as one comma-joined value, for example {1, 3, 4} becomes "1,3,4".
            return _RestClient.Request<AbstractAttributeDefinition[]>(RequestBuilder.CreateGet("UsedAttributeDefinitions", ParameterDefinition.Create("report", reportUrl), ParameterDefinition.Create("pages", string.Join<int>(",", pages))), cancellationToken);
        }

        public async Task<InterfaceVersionRange> GetInterfaceInformation(CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                // An empty path requests the service root, which reports the supported interface
                // versions.
                return await _RestClient.Request<InterfaceVersionRange>(RequestBuilder.CreateGet(""), cancellationToken).ConfigureAwait(false);
            }
            catch (WrappedServerErrorException e)
            {
                // Only a 404 is treated as a fallback case, and every other server error
                // propagates to the caller.
                if (e.StatusCode != System.Net.HttpStatusCode.NotFound)
                    throw;

                // A 404 at the root is interpreted as a service that reports no version range, so
                // it is assumed to support only version 1.0.0.
                return new InterfaceVersionRange { SupportedVersions = new Version[] { new Version(1, 0, 0) } };
            }
        }

        public Task UpdateDialog(UpdatePiWebHandleCriteria criteria, string dialogHandle, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request(RequestBuilder.CreatePut($"Dialogs/{dialogHandle}", Payload.Create(criteria)), cancellationToken);
        }

        public Task CloseDialog(string dialogHandle, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request(RequestBuilder.CreateDelete($"Dialogs/{dialogHandle}"), cancellationToken);
        }

        public Task<PiWebStatusRest[]> GetAllDialogStatus(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<PiWebStatusRest[]>(RequestBuilder.CreateGet("Dialogs"), cancellationToken);
        }

        public Task<PiWebStatusRest> GetDialogStatus(string dialogHandle, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<PiWebStatusRest>(RequestBuilder.CreateGet($"Dialogs/{dialogHandle}"), cancellationToken);
        }

        public Task UpdateSetting(Unitcriteria criteria, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request(RequestBuilder.CreatePost("Settings", Payload.Create(criteria)), cancellationToken);
        }

        public Task<Unitcriteria> GetSetting(string key, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _RestClient.Request<Unitcriteria>(RequestBuilder.CreateGet("Settings", ParameterDefinition.Create("key", key)), cancellationToken);
        }

        #endregion

        #region Private methods
        private async Task<CmmServiceFeatureMatrix> GetFeatureMatrixInternal(FetchBehavior behavior, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A fetch happens when one is forced or when nothing is cached yet. The field is not
            // synchronized, so concurrent callers may each fetch and overwrite it.
            if (behavior == FetchBehavior.AlwaysFetch || _FeatureMatrix == null)
            {
                InterfaceVersionRange interfaceRange = await GetInterfaceInformation(cancellationToken).ConfigureAwait(false);
                _FeatureMatrix = new CmmServiceFeatureMatrix(interfaceRange);
            }

            return _FeatureMatrix;
        }
        #endregion
    }
}
