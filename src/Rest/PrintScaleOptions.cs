/*
 * Declares the REST print scaling modes, written to JSON by name; None is the default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PrintScaleOptions
    {
        None, FitToPrintableArea, ShrinkToPrintableArea
    }
}
