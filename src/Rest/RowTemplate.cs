/*
 * Selectors carry a row template category, which each derived class sets in its constructor; the
 * detailed selector also holds a characteristic filter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    public abstract class RowTemplateSelector
    {
        /// <summary>
        /// Returns the RowTemplate Category
        /// </summary>
        public RowTemplateCategory RowTemplateCategory { get; set; }
    }

    public class DetailedRowTemplateSelector : RowTemplateSelector
    {
        public DetailedRowTemplateSelector()
        {
            RowTemplateCategory = RowTemplateCategory.Detailed;
        }

        /// <summary>
        /// Only the detailed selector has this filter; the default selector carries just its
        /// category.
        /// </summary>
        public CharacteristicFilter CharacteristicFilter { get; set; }
    }

    public class DefaultRowTemplateSelector : RowTemplateSelector
    {
        public DefaultRowTemplateSelector()
        {
            RowTemplateCategory = RowTemplateCategory.Default;
        }
    }
}
