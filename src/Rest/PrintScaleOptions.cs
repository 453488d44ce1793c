using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Client;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Data;
using Zenlelio.WELVIREL.Synchronization.Rest;
using DatabaseSynchronizationInformation = Zenlelio.WELVIREL.Cmm.CmmService.Rest.DataService.Rest.DatabaseSynchronizationInformation;
using AbstractAttributeDefinition = Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest.AbstractAttributeDefinition;
using MeasurementFilterAttributes = Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest.MeasurementFilterAttributes;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    /// <summary>
    /// JSON carries names, not numbers, so reordering members keeps the JSON the same but renaming
    /// changes it. The SOAP enum of this name has no converter or XML attributes.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PrintScaleOptions
    {
        None, FitToPrintableArea, ShrinkToPrintableArea
    }
}
