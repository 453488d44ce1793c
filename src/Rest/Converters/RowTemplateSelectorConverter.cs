/*
 * Converts the RowTemplateSelector class hierarchy to and from JSON through a flat private DTO,
 * whose RowTemplateCategory records which subclass it stands for. Writing picks the category from
 * the runtime type. Reading builds the matching subclass and, for Detailed, copies
 * CharacteristicFilter back onto it.
 */
using System;
using Newtonsoft.Json;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest.Converters
{
    public sealed class RowTemplateSelectorConverter : JsonConverter<RowTemplateSelector>
    {
        public override void WriteJson(JsonWriter writer, RowTemplateSelector value, JsonSerializer serializer)
        {
            RowTemplateSelectorDto rowTemplateSelectorDto = new RowTemplateSelectorDto();

            // Any other subclass, or null, matches no case. It is written as a DTO with the
            // default category Default and no filter, so it reads back as a
            // DefaultRowTemplateSelector.
            switch (value)
            {
                case DefaultRowTemplateSelector _:
                    rowTemplateSelectorDto.RowTemplateCategory = RowTemplateCategory.Default;
                    break;

                case DetailedRowTemplateSelector detailedRowTemplateSelector:
                    rowTemplateSelectorDto.RowTemplateCategory = RowTemplateCategory.Detailed;
                    rowTemplateSelectorDto.CharacteristicFilter = detailedRowTemplateSelector.CharacteristicFilter;
                    break;
            }

            serializer.Serialize(writer, rowTemplateSelectorDto);
        }

        public override RowTemplateSelector ReadJson(JsonReader reader, Type objectType, RowTemplateSelector existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            RowTemplateSelectorDto dto = serializer.Deserialize<RowTemplateSelectorDto>(reader);
            // A JSON null yields a null DTO, which is turned into an error here instead of being
            // returned as null.
            if (dto == null)
                throw new JsonException("Unknown RowTemplateSelector");

            switch (dto.RowTemplateCategory)
            {
                case RowTemplateCategory.Default:
                    return new DefaultRowTemplateSelector();
                case RowTemplateCategory.Detailed:
                    return new DetailedRowTemplateSelector
                    {
                        CharacteristicFilter = dto.CharacteristicFilter
                    };
                // Reached for a numeric category that has no member, e.g. 5.
                default:
                    throw new JsonException($"Unknown category for RowTemplateSelector: {dto.RowTemplateCategory}");
            }
        }

        private class RowTemplateSelectorDto
        {
            public RowTemplateCategory RowTemplateCategory { get; set; }
            public CharacteristicFilter CharacteristicFilter { get; set; }
        }
    }
}
