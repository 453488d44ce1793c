/*
 * Sort criteria by tolerance usage; this is the only subclass whose direction and flag
 * SortCriteriaConverter keeps.
 */
using Newtonsoft.Json;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    public class ToleranceUsageSortCriteria : SortCriteria
    {
        public SortDirection SortDirection { get; set; }

        public bool EvaluateLastMeasurementOnly { get; set; }
    }
}
