/*
 * Empty abstract base; SortCriteriaConverter reads and writes each instance as one of two
 * subclasses.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    public abstract class SortCriteria
    {
    }
}
