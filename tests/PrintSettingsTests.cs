/*
 * Checks how the REST and SOAP PrintSettings handle SerializedPrintTicket, the text form of their
 * PrintTicket. Reading it back must give text that ends with the ticket that was set. The REST
 * type turns an empty string into a null ticket, while the SOAP type rejects malformed XML with
 * XmlException.
 */
using System.Xml;
using Xunit;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Tests
{
    public class PrintSettingsTests
    {
        private const string Ticket = "<PrintTicket version=\"1\" xmlns=\"http://schemas.microsoft.com/windows/2003/08/printing/printticket\"><Feature name=\"PageOrientation\"><Option name=\"Landscape\" /></Feature></PrintTicket>";

        [Fact]
        public void RestSerializedPrintTicket_RoundTrips()
        {
            var settings = new Rest.PrintSettings { SerializedPrintTicket = Ticket };

            // EndsWith rather than Equal, so the read-back may carry extra text before the ticket.
            Assert.EndsWith(Ticket, settings.SerializedPrintTicket);
            settings.SerializedPrintTicket = "";
            Assert.Null(settings.PrintTicket);
            Assert.Equal("", settings.SerializedPrintTicket);
        }

        [Fact]
        public void SoapSerializedPrintTicket_RoundTrips()
        {
            var settings = new Soap.PrintSettings { SerializedPrintTicket = Ticket };

            Assert.EndsWith(Ticket, settings.SerializedPrintTicket);
            Assert.Throws<XmlException>(() => settings.SerializedPrintTicket = "<PrintTicket>");
            // After the failed set, PrintTicket is null, so the ticket set earlier is not kept.
            Assert.Null(settings.PrintTicket);
        }
    }
}
