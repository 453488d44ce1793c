/*
 * Criteria carrying a handle that JsonIgnore leaves out of the serialized JSON.
 */
using Newtonsoft.Json;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    public class UpdatePiWebHandleCriteria : Criteria
    {
        [JsonIgnore]
        public string PiWebHandle { get; set; }
    }
}
