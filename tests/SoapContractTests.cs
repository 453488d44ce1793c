/*
 * Checks that SOAP contract types survive serialization. DataContractSerializer must keep handles
 * and the custom list types, and XmlSerializer must keep the concrete subtypes of sort criteria
 * and row template selectors. ReportInformation must leave out isGenericReport unless it was set.
 * Serialize and Deserialize build a new XmlSerializer per call and work on strings, while
 * RoundTripContract writes to a memory stream and reads it back.
 */
using System.IO;
using System.Runtime.Serialization;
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

        private static T RoundTripContract<T>(T value)
        {
            var stream = new MemoryStream();
            var serializer = new DataContractSerializer(typeof(T));
            serializer.WriteObject(stream, value);
            // Rewinds the stream; ReadObject reads from the current position, which after writing
            // is the end.
            stream.Position = 0;
            return (T)serializer.ReadObject(stream);
        }

        [Fact]
        public void DataContractSerializer_CarriesHandleAndLists()
        {
            // Every nested list gets exactly one entry, so a lost or emptied list shows up as a
            // failed Single check below.
            var criteria = new UpdatePiWebHandleCriteria
            {
                ReportUri = "cmm-reports/Gear.ptx",
                PiWebHandle = "monitor-1",
                DataBinding = new DataBinding
                {
                    Type = MultiCharacteristicType.SelectedOnly,
                    Paths = new PathsList { new Soap.DataService.Soap.PathInformation() },
                    Filter = new CharacteristicFilter { AttributeConditions = new AttributeConditions { new AttributeCondition { Key = 2, Value = "Bore" } } }
                }
            };

            var read = RoundTripContract(criteria);
            // The same round trip applied to ReportInformation covers its own list types, page
            // descriptions and thumbnail URIs.
            var information = RoundTripContract(new ReportInformation { PageDescriptions = new PageDescriptions { new PageDescription { Description = "Overview" } }, ThumbnailUris = new ThumbnailUris { "page/1" } });

            Assert.Equal("monitor-1", read.PiWebHandle);
            Assert.Single(read.DataBinding.Paths);
            Assert.Equal("Bore", Assert.Single(read.DataBinding.Filter.AttributeConditions).Value);
            Assert.Equal("Overview", Assert.Single(information.PageDescriptions).Description);
            Assert.Equal("page/1", Assert.Single(information.ThumbnailUris));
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

            // Goes through XML text and back, so the subtypes must be recoverable from the XML
            // alone.
            var read = Deserialize<OpenMonitorCriteria>(Serialize(criteria));

            Assert.Equal(SortDirection.Descending, Assert.IsType<ToleranceUsageSortCriteria>(read.DataBinding.Order).SortDirection);
            var selector = Assert.IsType<DetailedRowTemplateSelector>(read.RowTemplateSelector);
            Assert.Equal(3, selector.CharacteristicFilter.CharacteristicDepth);
            // RowTemplateCategory is never set above, yet Detailed is expected, so the selector's
            // category must follow from its type.
            Assert.Equal(RowTemplateCategory.Detailed, selector.RowTemplateCategory);
        }

        [Fact]
        public void ReportInformation_WritesIsGenericReportOnlyWhenSet()
        {
            // An unset IsGenericReport leaves the element out, while setting it, even to false,
            // writes it.
            Assert.DoesNotContain("isGenericReport", Serialize(new ReportInformation()));
            Assert.Contains(">false</isGenericReport>", Serialize(new ReportInformation { IsGenericReport = false }));
        }
    }
}
