/*
 * Checks the REST and SOAP PiWebStatusHelper.ToPiWebStatus conversions. Each must return an object
 * of a type other than its PiWebStatusRest input, carrying over handle, report, database, state
 * and error. PiWebUri is set on the input but deliberately not asserted on the result.
 */
using Xunit;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Tests
{
    public class PiWebStatusHelperTests
    {
        [Fact]
        public void RestToPiWebStatus_CopiesAllButTheUri()
        {
            var status = Rest.PiWebStatusHelper.ToPiWebStatus(new Rest.PiWebStatusRest
            {
                PiWebHandle = "m1", ReportUri = "a.ptx", DataBaseUri = "db", State = Rest.PiWebState.Closing, Error = "late", PiWebUri = "piweb://m1"
            });

            // IsNotType fails only on the exact input type, so the input handed back unchanged
            // would fail here.
            Assert.IsNotType<Rest.PiWebStatusRest>(status);
            Assert.Equal(("m1", "a.ptx", "db", Rest.PiWebState.Closing, "late"), (status.PiWebHandle, status.ReportUri, status.DataBaseUri, status.State, status.Error));
        }

        [Fact]
        public void SoapToPiWebStatus_CopiesAllButTheUri()
        {
            var status = Soap.PiWebStatusHelper.ToPiWebStatus(new Soap.PiWebStatusRest
            {
                PiWebHandle = "m2", ReportUri = "b.ptx", DataBaseUri = "db2", State = Soap.PiWebState.Failed, Error = "lost", PiWebUri = "piweb://m2"
            });

            Assert.IsNotType<Soap.PiWebStatusRest>(status);
            // The same five values are compared as a tuple, so a mismatch in any one fails the
            // test.
            Assert.Equal(("m2", "b.ptx", "db2", Soap.PiWebState.Failed, "lost"), (status.PiWebHandle, status.ReportUri, status.DataBaseUri, status.State, status.Error));
        }
    }
}
