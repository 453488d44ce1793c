using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Ai.Client;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    /// <summary>
    /// SortCriteriaConverter writes and reads only two subtypes: ToleranceUsageSortCriteria and
    /// InspectionPlanSortCriteria.
    /// </summary>
    public abstract class SortCriteria
    {
    }
}
