// Stand-in replacement for an outside library: the common data types of the REST interfaces.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zenlelio.WELVIREL.PiWeb.Api.Common.Data
{
    public class Error
    {
        public Error(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>
    /// The interface versions a service supports.
    /// </summary>
    public class InterfaceVersionRange
    {
        [JsonProperty(ItemConverterType = typeof(VersionConverter))]
        public Version[] SupportedVersions { get; set; }
    }
}
