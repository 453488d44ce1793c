using System.IO;
using System.Xml.Serialization;
using Xunit;
using Zenlelio.WELVIREL.Cmm.CmmService.Soap;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Tests
{
    public class SoapContractTests
    {
        private static string Serialize<T>(T value)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            return writer.ToString();
        }

        private static T Deserialize<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        [Fact]
        public void Criteria_KeepsItsSubtypes()
        {
            var criteria = new OpenMonitorCriteria
            {
                ReportUri = "cmm-reports/Gear.ptx",
                DataBinding = new DataBinding { Type = MultiCharacteristicType.SelectedOnly, Order = new ToleranceUsageSortCriteria { SortDirection = SortDirection.Descending } },
                RowTemplateSelector = new DetailedRowTemplateSelector { CharacteristicFilter = new CharacteristicFilter { CharacteristicDepth = 3 } }
            };

            var read = Deserialize<OpenMonitorCriteria>(Serialize(criteria));

            Assert.Equal(SortDirection.Descending, Assert.IsType<ToleranceUsageSortCriteria>(read.DataBinding.Order).SortDirection);
            var selector = Assert.IsType<DetailedRowTemplateSelector>(read.RowTemplateSelector);
            Assert.Equal(3, selector.CharacteristicFilter.CharacteristicDepth);
            Assert.Equal(RowTemplateCategory.Detailed, selector.RowTemplateCategory);
        }

        [Fact]
        public void ReportInformation_WritesIsGenericReportOnlyWhenSet()
        {
            Assert.DoesNotContain("isGenericReport", Serialize(new ReportInformation()));
            Assert.Contains(">false</isGenericReport>", Serialize(new ReportInformation { IsGenericReport = false }));
        }
    }
}
