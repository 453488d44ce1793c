/*
 * Checks that JSON polymorphic members of the REST contracts keep their concrete type. Row
 * template selectors and sort criteria must come back as the same subtype with their values.
 * RoundTrip uses RestClient.SerializerSettings for both writing and reading. The failure cases
 * call JsonConvert with its default settings and still expect the converters' own error messages.
 */
using Newtonsoft.Json;
using Xunit;
using Zenlelio.WELVIREL.Cmm.CmmService.Rest;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Client;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Serializes and then deserializes with the same settings, so each test sees exactly what
        /// the client would read back from its own output.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value, RestClient.SerializerSettings), RestClient.SerializerSettings);
        }

        [Fact]
        public void RowTemplateSelectors_RoundTrip()
        {
            var detailed = RoundTrip(new OpenMonitorCriteria
            {
                RowTemplateSelector = new DetailedRowTemplateSelector { CharacteristicFilter = new CharacteristicFilter { CharacteristicDepth = 2 } }
            });
            var plain = RoundTrip(new OpenMonitorCriteria { RowTemplateSelector = new DefaultRowTemplateSelector() });

            // Assert.IsType requires the exact type, not a subtype, and returns the value typed so
            // the nested depth can be read.
            Assert.Equal(2, Assert.IsType<DetailedRowTemplateSelector>(detailed.RowTemplateSelector).CharacteristicFilter.CharacteristicDepth);
            Assert.IsType<DefaultRowTemplateSelector>(plain.RowTemplateSelector);
        }

        [Theory]
        [InlineData(InspectionPlanSortCriteriaType.ByGroup)]
        [InlineData(InspectionPlanSortCriteriaType.ByName)]
        [InlineData(InspectionPlanSortCriteriaType.ByCharacteristicNumber)]
        public void InspectionPlanSortCriteria_RoundTrips(InspectionPlanSortCriteriaType type)
        {
            // The Theory runs once per InlineData, so each of the three listed criteria types must
            // survive the round trip.
            var binding = RoundTrip(new DataBinding { Order = new InspectionPlanSortCriteria { CriteriaType = type } });

            Assert.Equal(type, Assert.IsType<InspectionPlanSortCriteria>(binding.Order).CriteriaType);
        }

        [Fact]
        public void ToleranceUsageSortCriteria_RoundTrips()
        {
            var binding = RoundTrip(new DataBinding
            {
                Order = new ToleranceUsageSortCriteria { SortDirection = SortDirection.Descending, EvaluateLastMeasurementOnly = true }
            });

            var order = Assert.IsType<ToleranceUsageSortCriteria>(binding.Order);
            Assert.Equal(SortDirection.Descending, order.SortDirection);
            Assert.True(order.EvaluateLastMeasurementOnly);
        }

        /// <summary>
        /// Each case pairs malformed JSON with the exact message expected: an unknown category or
        /// type number, or a null where the converter requires an object.
        /// </summary>
        [Theory]
        [InlineData("{\"RowTemplateSelector\":{\"RowTemplateCategory\":7}}", "Unknown category for RowTemplateSelector: 7")]
        [InlineData("{\"RowTemplateSelector\":null}", "Unknown RowTemplateSelector")]
        [InlineData("{\"DataBinding\":{\"Order\":{\"Type\":9}}}", "Unknown type for SortCriteria: 9")]
        [InlineData("{\"DataBinding\":{\"Order\":null}}", "Unknown SortCriteria")]
        public void Converters_RejectUnknownJson(string json, string message)
        {
            var exception = Assert.Throws<JsonException>(() => JsonConvert.DeserializeObject<OpenMonitorCriteria>(json));

            Assert.Equal(message, exception.Message);
        }

        [Fact]
        public void SortCriteriaConverter_RejectsAnUnknownCriteriaType()
        {
            // Casting 5 gives a value outside the three tested members; serializing it with
            // default settings must throw JsonException.
            var binding = new DataBinding { Order = new InspectionPlanSortCriteria { CriteriaType = (InspectionPlanSortCriteriaType)5 } };

            Assert.Throws<JsonException>(() => JsonConvert.SerializeObject(binding));
        }
    }
}
