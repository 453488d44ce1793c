/*
 * Sort criteria holding one inspection-plan ordering; SortCriteriaConverter serializes it through
 * CriteriaType.
 */
using Newtonsoft.Json;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    public class InspectionPlanSortCriteria : SortCriteria
    {
        public InspectionPlanSortCriteriaType CriteriaType { get; set; }
    }
}
