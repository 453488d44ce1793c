// The library's example: dotnet run --project example -- http://127.0.0.1:5080/
using System;
using System.Text;
using Zenlelio.WELVIREL.Cmm.CmmService.Rest;

// The server address is the first command-line argument; with no arguments args[0] throws, and
// text that is not an absolute URI makes the Uri constructor throw.
var client = new RestCmmClient(new Uri(args[0]));
// The same report path is used for the monitor and for the PDF export.
const string report = "cmm-reports/Gear.ptx";

var service = await client.GetServiceInformation();
Console.WriteLine($"Service version {service.Version}, WSDL {service.VersionWsdlMajor}.{service.VersionWsdlMinor}");

var monitor = await client.OpenMonitor(new OpenMonitorCriteria { ReportUri = report });
Console.WriteLine($"Opened monitor {monitor} on {report}");

foreach (var status in await client.GetAllMonitorStatus())
    Console.WriteLine($"Monitor {status.PiWebHandle}: {status.State}, {status.ReportUri}");

var pdf = await client.CreatePdfAsync(new ReportExportCriteria { ReportUri = report });
Console.WriteLine($"PDF export: {pdf.Length} bytes: {Encoding.UTF8.GetString(pdf)}");

await client.CloseMonitor(monitor);
// The monitor list is queried again after the close, not reused from the loop above.
Console.WriteLine($"Closed monitor {monitor}; {(await client.GetAllMonitorStatus()).Length} monitors open");
