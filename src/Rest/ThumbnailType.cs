/*
 * Declares the REST thumbnail kinds, which are written to JSON by name, e.g. "Png".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ThumbnailType
    {
        Zip,
        Jpeg,
        Png
    }
}
