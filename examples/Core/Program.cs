// The core library's example: dotnet run --project examples/Core -- http://127.0.0.1:5080 3017620422003 0012345678905
// For each barcode it prints the GTIN check and the country, submits the scan, then turns push on
// for the device, all against the backend at the address given first.
using System;
using System.Linq;
using System.Threading;
using MadeIn.Core.Constants;
using MadeIn.Core.Model;
using MadeIn.Core.Service;

Settings.BackendAddress = args[0];
var scans = new ScanService("example-device", "fr_FR", "android");
foreach (string code in args.Skip(1))
{
	Country country = new GS1Translate().Translate(code);
	Console.WriteLine(code + ": valid GTIN " + Barcode.IsValidGtin(code) + ", " + country.FlagResource + ", " + country.CountryName);
	scans.SubmitScan(code, "48.8566", "2.3522");
}
new DeviceService("example-device").UpdatePushStatus(true);
// The calls above return before their requests finish: give them time to reach the server.
Thread.Sleep(3000);
