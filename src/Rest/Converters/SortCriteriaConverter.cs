/*
 * Converts the SortCriteria hierarchy to and from JSON through one private DTO that flattens both
 * subclasses. The DTO holds a Type discriminator, plus SortDirection and
 * EvaluateLastMeasurementOnly, which only the tolerance-usage case uses. Writing maps
 * ToleranceUsageSortCriteria to ByToleranceUsage and each InspectionPlanSortCriteriaType to the
 * DTO type of the same name; reading reverses this mapping. A new InspectionPlanSortCriteriaType
 * member therefore needs a SortCriteriaTypeDto member and a case in both switches.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Zenlelio.WELVIREL.Cmm.CmmService.Rest;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest.Converters
{
    public sealed class SortCriteriaConverter : JsonConverter<SortCriteria>
    {
        public override void WriteJson(JsonWriter writer, SortCriteria value, JsonSerializer serializer)
        {
            SortCriteriaDto sortCriteriaDto = new SortCriteriaDto();

            // Any other SortCriteria subclass, or null, matches no case and falls through to an
            // all-default DTO (Type ByGroup, Ascending, false), which reads back as an
            // InspectionPlanSortCriteria sorted by group.
            switch (value)
            {
                case ToleranceUsageSortCriteria toleranceUsageSortCriteria:
                    sortCriteriaDto.Type = SortCriteriaTypeDto.ByToleranceUsage;
                    sortCriteriaDto.SortDirection = toleranceUsageSortCriteria.SortDirection;
                    sortCriteriaDto.EvaluateLastMeasurementOnly = toleranceUsageSortCriteria.EvaluateLastMeasurementOnly;
                    break;

                // For inspection-plan criteria, SortDirection and EvaluateLastMeasurementOnly stay
                // at Ascending and false but are still written.
                case InspectionPlanSortCriteria inspectionPlanSortCriteria:
                    switch (inspectionPlanSortCriteria.CriteriaType)
                    {
                        case InspectionPlanSortCriteriaType.ByGroup:
                            sortCriteriaDto.Type = SortCriteriaTypeDto.ByGroup;
                            break;
                        case InspectionPlanSortCriteriaType.ByName:
                            sortCriteriaDto.Type = SortCriteriaTypeDto.ByName;
                            break;
                        case InspectionPlanSortCriteriaType.ByCharacteristicNumber:
                            sortCriteriaDto.Type = SortCriteriaTypeDto.ByCharacteristicNumber;
                            break;
                        default:
                            // Only a cast value outside the enum, e.g.
                            // (InspectionPlanSortCriteriaType)7, gets here.
                            throw new JsonException($"Unknown type for SortCriteria: {inspectionPlanSortCriteria.CriteriaType}");
                    }

                    break;
            }

            serializer.Serialize(writer, sortCriteriaDto);
        }

        public override SortCriteria ReadJson(JsonReader reader, Type objectType, SortCriteria existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            SortCriteriaDto dto = serializer.Deserialize<SortCriteriaDto>(reader);
            // A JSON null gives a null DTO, which is turned into an error here.
            if (dto == null)
                throw new JsonException("Unknown SortCriteria");

            // Tolerance usage is handled first because it is the only type that keeps
            // SortDirection and EvaluateLastMeasurementOnly. The inspection-plan branch below
            // drops both fields even when the JSON has them.
            if (dto.Type == SortCriteriaTypeDto.ByToleranceUsage)
            {
                return new ToleranceUsageSortCriteria
                {
                    SortDirection = dto.SortDirection,
                    EvaluateLastMeasurementOnly = dto.EvaluateLastMeasurementOnly
                };
            }

            var inspectionPlanSortCriteria = new InspectionPlanSortCriteria();
            switch (dto.Type)
            {
                case SortCriteriaTypeDto.ByGroup:
                    inspectionPlanSortCriteria.CriteriaType = InspectionPlanSortCriteriaType.ByGroup;
                    break;
                case SortCriteriaTypeDto.ByName:
                    inspectionPlanSortCriteria.CriteriaType = InspectionPlanSortCriteriaType.ByName;
                    break;
                case SortCriteriaTypeDto.ByCharacteristicNumber:
                    inspectionPlanSortCriteria.CriteriaType = InspectionPlanSortCriteriaType.ByCharacteristicNumber;
                    break;
                // Reached for a numeric Type that has no member, e.g. 9; ByToleranceUsage cannot
                // get here because that case returned above.
                default:
                    throw new JsonException($"Unknown type for SortCriteria: {dto.Type}");
            }

            return inspectionPlanSortCriteria;
        }

        private class SortCriteriaDto
        {
            /// <summary>
            /// Type and SortDirection are written by name, e.g. "ByName" and "Descending".
            /// </summary>
            [JsonConverter(typeof(StringEnumConverter))]
            public SortCriteriaTypeDto Type { get; set; }

            [JsonConverter(typeof(StringEnumConverter))]
            public SortDirection SortDirection { get; set; }

            public bool EvaluateLastMeasurementOnly { get; set; }
        }

        /// <summary>
        /// The mapping between this enum and InspectionPlanSortCriteriaType goes case by case
        /// rather than by cast, so the numbers of the two enums need not line up.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        private enum SortCriteriaTypeDto
        {
            ByGroup,
            ByName,
            ByCharacteristicNumber,
            ByToleranceUsage
        }
    }
}
