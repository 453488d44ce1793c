/*
 * Declares the data contracts of the service: enums written to JSON by member name through
 * StringEnumConverter, the IRestCmmClient interface whose async calls take and return these types,
 * and a second set of enums under Soap for XML serialization. The Rest and Soap namespaces hold
 * same-named enums with the same members in the same order, so a value on one side has a
 * same-named counterpart on the other. Several interface calls come in sets keyed by a string
 * handle: an Open or Start call returns a string, and later status, update, close or finish calls
 * take a string handle.
 */
using Zenlelio.WELVIREL.PiWeb.Api.Common.Client;
using Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Serialization;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Data;
using Zenlelio.WELVIREL.Cmm.CmmService.Rest.Converters;
using Zenlelio.WELVIREL.Cmm.CmmService.Soap;
using ConfigurationTemplate = Zenlelio.WELVIREL.Cmm.CmmService.Rest.ConfigurationTemplate;
using DatabaseSynchronizationInformation = Zenlelio.WELVIREL.Cmm.CmmService.Rest.DataService.Rest.DatabaseSynchronizationInformation;
using AbstractAttributeDefinition = Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest.AbstractAttributeDefinition;
using MeasurementFilterAttributes = Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest.MeasurementFilterAttributes;
using Zenlelio.WELVIREL.Synchronization.Rest;

namespace Zenlelio.WELVIREL.Cmm.CmmService
{
    /// <summary>
    /// Serialized by name rather than number, so the JSON carries text such as "SelectedOnly", and
    /// renaming a member changes what is written and accepted.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MultiCharacteristicType
    {
        /// <summary>
        /// Numbering starts at 1, so default(MultiCharacteristicType), which is 0, matches no
        /// member, and StringEnumConverter writes that unset value as the plain number 0.
        /// </summary>
        SelectedOnly = 1,
        AllCharacteristicsAndSubCharacteristics = 2,
        AllDirectSubCharacteristics = 3,
        AllCharacteristicsButLeavesOnly = 4,
        AllCharacteristicsOnSamePage = 5,
        AllCharacteristicsWithCommonMeasurementSelection = 6
    }

    /// <summary>
    /// No member has an explicit number, so Queued is 0 and is the value of any unset
    /// ProgressStatus field.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ProgressStatus
    {
        Queued,
        Running,
        Finished,
        Failed,
        Aborted
    }

    // --------------------------------------------------------------------------------------------------
    //
    // REST Service Interface
    //
    // --------------------------------------------------------------------------------------------------

    namespace Rest
    {
        /// <summary>
        /// The interface does not take this enum; it has separate CreatePdfAsync and CreateXpsAsync
        /// calls instead.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ExportFormat
        {
            Pdf,
            Xps
        }

        /// <summary>
        /// Every method returns a Task. All of them except OpenDesigner, OpenMeasurementEditor and
        /// OpenCharacteristicsEditor accept an optional CancellationToken that defaults to none.
        /// </summary>
        public interface IRestCmmClient : IRestClient
        {
            /// <summary>
            /// Designer, dialog and monitor each have a Close, a single-status Get, an all-status
            /// Get and an Update call, each keyed by a string handle; OpenDesigner, OpenMonitor and
            /// OpenDatabaseSyncSettingsDialog are the calls that return a string.
            /// </summary>
            Task CloseDesigner(string designerHandle, CancellationToken cancellationToken = default(CancellationToken));
            Task CloseDialog(string dialogHandle, CancellationToken cancellationToken = default(CancellationToken));
            Task CloseMonitor(string monitorHandle, CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// The exported document comes back as a raw byte array; CreateXpsAsync takes the same
            /// ReportExportCriteria.
            /// </summary>
            Task<byte[]> CreatePdfAsync(ReportExportCriteria criteria, CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// Returns only a Task, so no document data reaches the caller from this call.
            /// </summary>
            Task CreateReport(string reportUrl, CancellationToken cancellationToken = default(CancellationToken));
            Task<byte[]> CreateXpsAsync(ReportExportCriteria criteria, CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// Delete, Get and Set act on a single CmmDatabaseSynchronizationSettings object, and
            /// none of them takes a key or handle.
            /// </summary>
            Task DeleteDatabaseSyncSettings(CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// The configuration arrives as an opaque byte array rather than as a
            /// ConfigurationTemplate.
            /// </summary>
            Task<byte[]> ExportCurrentCmmConfiguration(CancellationToken cancellationToken = default(CancellationToken));
            Task<PiWebStatusRest[]> GetAllDesignerStatus(CancellationToken cancellationToken = default(CancellationToken));
            Task<PiWebStatusRest[]> GetAllDialogStatus(CancellationToken cancellationToken = default(CancellationToken));
            Task<PiWebStatusRest[]> GetAllMonitorStatus(CancellationToken cancellationToken = default(CancellationToken));
            Task<List<ConfigurationTemplate>> GetAllPossibleConfigurations(CancellationToken cancellationToken = default(CancellationToken));
            Task<ConfigurationTemplate> GetBuiltInDefaultConfiguration(CancellationToken cancellationToken = default(CancellationToken));
            Task<IEnumerable<DatabaseSynchronizationMeasurementMapping>> GetDatabaseMeasurementMapping(CancellationToken cancellationToken = default(CancellationToken));
            Task<CmmDatabaseSynchronizationSettings> GetDatabaseSyncSettings(CancellationToken cancellationToken = default(CancellationToken));
            Task<PiWebStatusRest> GetDesignerStatus(string designerHandle, CancellationToken cancellationToken = default(CancellationToken));
            Task<PiWebStatusRest> GetDialogStatus(string dialogHandle, CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// The result is a ushort, so any key returned lies between 0 and 65535.
            /// </summary>
            Task<ushort> GetGeneratedKey(string name, CancellationToken cancellationToken = default(CancellationToken));
            Task<PiWebStatusRest> GetMonitorStatus(string monitorHandle, CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// All thumbnail calls return image data as byte arrays; only GetReportPageThumbnail
            /// also takes an int page number.
            /// </summary>
            Task<byte[]> GetReportAllThumbnails(string reportUrl, CancellationToken cancellationToken = default(CancellationToken));
            Task<ReportInformation> GetReportInformation(string reportUrl, CancellationToken cancellationToken = default(CancellationToken));
            Task<byte[]> GetReportMasterPageThumbnail(string reportUrl, CancellationToken cancellationToken = default(CancellationToken));
            Task<byte[]> GetReportPageThumbnail(string reportUrl, int reportPage, CancellationToken cancellationToken = default(CancellationToken));
            Task<byte[]> GetReportThumbnail(string reportUrl, CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// forceRefresh defaults to false, so a caller must pass true explicitly to request a
            /// refresh.
            /// </summary>
            Task<ConfigurationTemplate> GetServerConfiguration(bool forceRefresh = false, CancellationToken cancellationToken = default(CancellationToken));
            Task<ServiceInformation> GetServiceInformation(CancellationToken cancellationToken = default(CancellationToken));
            Task<CmmServiceFeatureMatrix> GetFeatureMatrix(CancellationToken cancellationToken = default (CancellationToken));
            Task<InterfaceVersionRange> GetInterfaceInformation(CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// pages defaults to null, which leaves the page selection unset in the call.
            /// </summary>
            Task<AbstractAttributeDefinition[]> GetUsedAttributeDefinitions(string reportUrl, int[] pages = null, CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// The two blocking finish calls return DatabaseSynchronizationInformation directly,
            /// while AsyncMeasurementRunFinished returns only a string.
            /// </summary>
            Task<DatabaseSynchronizationInformation> MeasurementRunFinished(Guid[] measurementUuids, CancellationToken cancellationToken = default(CancellationToken));
            Task<DatabaseSynchronizationInformation> MeasurementRunInteractiveFinished(Guid[] measurementUuids, CancellationToken cancellationToken = default(CancellationToken));
            Task<string> AsyncMeasurementRunFinished(Guid[] measurementUuids, CancellationToken cancellationToken = default(CancellationToken));
            Task<string> OpenDatabaseSyncSettingsDialog(CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// This call takes no CancellationToken, so it cannot be cancelled through a token.
            /// </summary>
            Task<string> OpenDesigner(OpenDesignerCriteria criteria);
            /// <summary>
            /// Neither editor call takes arguments or a token, and each returns a string.
            /// </summary>
            Task<string> OpenMeasurementEditor();
            Task<string> OpenCharacteristicsEditor();
            Task<string> OpenMonitor(OpenMonitorCriteria criteria, CancellationToken cancellationToken = default(CancellationToken));
            Task Print(PrintCriteria criteria, CancellationToken cancellationToken = default(CancellationToken));
            Task SetDatabaseSyncSettings(CmmDatabaseSynchronizationSettings syncSettings, CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// Perform and PerformInteractive return their result when the call completes.
            /// StartDatabaseSynchronization instead returns a string, and the state and finish
            /// calls below take a string handle.
            /// </summary>
            Task<DatabaseSynchronizationInformation> PerformDatabaseSynchronization(MeasurementFilterAttributes filter, CancellationToken cancellationToken = default(CancellationToken));
            Task<DatabaseSynchronizationInformation> PerformDatabaseSynchronizationInteractive(MeasurementFilterAttributes filter, CancellationToken cancellationToken = default(CancellationToken));
            Task<string> StartDatabaseSynchronization(MeasurementFilterAttributes filter, CancellationToken cancellationToken = default(CancellationToken));
            Task<DatabaseSynchronizationStatus> GetDatabaseSynchronizationState(string handle, CancellationToken cancellationToken = default(CancellationToken));
            Task FinishDatabaseSynchronization(string handle, CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// The criteria come first and the handle second, whereas in the Close and status calls
            /// the handle is the only argument before the token.
            /// </summary>
            Task UpdateDesigner(UpdatePiWebHandleCriteria criteria, string designerHandle, CancellationToken cancellationToken = default(CancellationToken));
            Task UpdateDialog(UpdatePiWebHandleCriteria criteria, string dialogHandle, CancellationToken cancellationToken = default(CancellationToken));
            Task UpdateMonitor(UpdatePiWebHandleCriteria criteria, string monitorHandle, CancellationToken cancellationToken = default(CancellationToken));
            /// <summary>
            /// Settings travel as Unitcriteria string pairs; GetSetting looks one up by its key
            /// string and returns the whole pair.
            /// </summary>
            Task UpdateSetting(Unitcriteria criteria, CancellationToken cancellationToken = default(CancellationToken));
            Task<Unitcriteria> GetSetting(String key, CancellationToken cancellationToken = default(CancellationToken));
        }

        /// <summary>
        /// Same members in the same order as Soap.InspectionPlanSortCriteriaType, written to JSON
        /// by name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum InspectionPlanSortCriteriaType
        {
            ByGroup,
            ByName,
            ByCharacteristicNumber
        }

        /// <summary>
        /// JSON carries the member names as they stand, e.g. "SeparatedNoGaps", whereas the Soap
        /// counterpart writes the lower-camel names from its XmlEnum attributes.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum MeasurementCriteriaGroupType
        {
            None,
            Grouped,
            Separated,
            SeparatedNoGaps
        }

        /// <summary>
        /// No member has an explicit number, so Opening, at 0, is the default.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PiWebState
        {
            Opening,
            Opened,
            Closing,
            Closed,
            Failed
        }

        /// <summary>
        /// RowTemplateSelectorConverter maps Default to DefaultRowTemplateSelector and Detailed to
        /// DetailedRowTemplateSelector, so a new member here also needs a case in both of its
        /// switches.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum RowTemplateCategory
        {
            Default,
            Detailed
        }

        /// <summary>
        /// Used by ToleranceUsageSortCriteria, and SortCriteriaConverter writes it as its name,
        /// e.g. "Descending".
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum SortDirection
        {
            Ascending,
            Descending
        }
    }

    // --------------------------------------------------------------------------------------------------
    //
    // SOAP Service Interface
    //
    // --------------------------------------------------------------------------------------------------

    namespace Soap
    {
        /// <summary>
        /// XmlSerializer writes the lower-case XmlEnum strings, e.g. DayOfWeek as "dayOfWeek",
        /// while the Rest DateTimeRangeType writes "DayOfWeek".
        /// </summary>
        [DataContract(Namespace = "http://www.cmmvendor.example/CmmService")]
        [XmlType(Namespace = "http://www.cmmvendor.example/CmmService")]
        public enum DateTimeRangeType
        {
            [XmlEnum("minutes")]
            Minutes,
            [XmlEnum("hours")]
            Hours,
            [XmlEnum("days")]
            Days,
            [XmlEnum("weeks")]
            Weeks,
            [XmlEnum("months")]
            Months,
            [XmlEnum("dayOfWeek")]
            DayOfWeek
        }

        [DataContract(Namespace = "http://www.cmmvendor.example/CmmService")]
        [XmlType(Namespace = "http://www.cmmvendor.example/CmmService")]
        public enum ExportFormat
        {
            [XmlEnum("pdf")]
            Pdf,
            [XmlEnum("xps")]
            Xps
        }

        /// <summary>
        /// XmlType names the XML type InspectionPlanOrderByCriteriaType instead of the C# name. The
        /// members carry no XmlEnum, so their names are written as they stand.
        /// </summary>
        [DataContract(Namespace = "http://www.cmmvendor.example/CmmService")]
        [XmlType(Namespace = "http://www.cmmvendor.example/CmmService", TypeName = "InspectionPlanOrderByCriteriaType")]
        public enum InspectionPlanSortCriteriaType
        {
            ByGroup,
            ByName,
            ByCharacteristicNumber
        }

        /// <summary>
        /// XmlType renames the XML type to GroupingType; the members use the lower-camel strings
        /// given below.
        /// </summary>
        [DataContract(Namespace = "http://www.cmmvendor.example/CmmService")]
        [XmlType(Namespace = "http://www.cmmvendor.example/CmmService", TypeName = "GroupingType")]
        public enum MeasurementCriteriaGroupType
        {
            [XmlEnum("none")]
            None,
            [XmlEnum("grouped")]
            Grouped,
            [XmlEnum("separated")]
            Separated,
            [XmlEnum("separatedNoGaps")]
            SeparatedNoGaps
        }

        /// <summary>
        /// This enum and the three after it carry no serialization attributes, so XmlSerializer
        /// uses their C# type and member names.
        /// </summary>
        public enum PiWebState
        {
            Opening,
            Opened,
            Closing,
            Closed,
            Failed
        }

        public enum PrintScaleOptions
        {
            None, FitToPrintableArea, ShrinkToPrintableArea
        }

        public enum RowTemplateCategory
        {
            Default,
            Detailed
        }

        public enum SortDirection
        {
            Ascending,
            Descending
        }

        /// <summary>
        /// Each member is written as the lower-case string in its XmlEnum, e.g. Jpeg as "jpeg".
        /// </summary>
        [DataContract(Namespace = "http://www.cmmvendor.example/CmmService")]
        [XmlType(Namespace = "http://www.cmmvendor.example/CmmService")]
        public enum ThumbnailType
        {
            [XmlEnum("zip")]
            Zip,
            [XmlEnum("jpeg")]
            Jpeg,
            [XmlEnum("png")]
            Png
        }
    }
}
