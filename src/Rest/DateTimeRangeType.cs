/*
 * Declares the REST time-range units, which are written to JSON by member name, e.g. "Weeks".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DateTimeRangeType
    {
        Minutes,
        Hours,
        Days,
        Weeks,
        Months,
        DayOfWeek
    }
}
