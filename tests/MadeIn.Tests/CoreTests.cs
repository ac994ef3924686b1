/*
 * Tests the core's country lookup and barcode check, then its scan and device services and its
 * REST client against a BackendServer on a free loopback port. The backend tests share one server
 * through a class fixture, and each test first points the core's static backend address at it. The
 * services return before their request ends, so the tests poll the server's stored records until
 * one appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Backend;
using MadeIn.Core.Constants;
using MadeIn.Core.Model;
using MadeIn.Core.REST;
using MadeIn.Core.Service;
using Xunit;

namespace MadeIn.Tests
{
	public class CoreTests
	{
		[Theory]
		[InlineData("3017620422003", "flag_france.png", "country_france")]
		[InlineData("0012345678905", "flag_etats_unis.png", "country_united_states")]
		[InlineData("30", "flag_inconnu.png", "country_unknown")]
		public void Translate_gives_the_country_of_the_first_three_characters(string code, string flag, string country)
		{
			// Only the first three characters pick the country; "30" has just two, so it gets the
			// unknown flag and name.
			Country result = new GS1Translate().Translate(code);

			Assert.Equal(flag, result.FlagResource);
			Assert.Equal(country, result.CountryName);
		}

		[Theory]
		[InlineData("12345678", true)]
		[InlineData("3017620422003", true)]
		[InlineData("30176204220031", true)]
		[InlineData("3017620422", false)]
		[InlineData("ABCDEFGHIJKLM", false)]
		public void IsValidGtin_takes_8_12_13_or_14_digits(string code, bool valid)
		{
			// Length alone does not decide: thirteen letters fail although thirteen digits pass.
			Assert.Equal(valid, Barcode.IsValidGtin(code));
		}
	}

	public sealed class BackendFixture : IDisposable
	{
		public readonly string Address = "http://127.0.0.1:" + FreePort();
		public readonly BackendServer Server;

		public BackendFixture()
		{
			Server = new BackendServer(Address);
		}

		public static int FreePort()
		{
			// Port 0 lets the system pick a free port, which is read and released at once so that
			// a server can bind it; a test that starts nothing on it uses it as a dead address.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public void Dispose()
		{
			Server.Dispose();
		}
	}

	// One class, so that no two of these tests point the core's backend address elsewhere at once.
	public class BackendTests : IClassFixture<BackendFixture>
	{
		private readonly BackendFixture _backend;

		public BackendTests(BackendFixture backend)
		{
			_backend = backend;
			// xUnit makes a new instance for each test, so this resets the static address after a
			// test that pointed it at a dead port.
			Settings.BackendAddress = backend.Address;
		}

		// The services return before their request finishes, so wait a bounded time for it.
		private static T WaitFor<T>(Func<T> probe) where T : class
		{
			// Up to 100 probes 100 ms apart, about ten seconds, then one last probe; a null result
			// there makes the caller's assertion fail.
			for (int i = 0; i < 100 && probe() == null; i++)
				Thread.Sleep(100);
			return probe();
		}

		[Fact]
		public void SubmitScan_reaches_the_backend_with_its_six_fields()
		{
			new ScanService("scan-device", "fr_FR", "android").SubmitScan("3017620422003", "48.85", "2.35");

			// The scan queue keeps every test's records, so each test looks for its own device id.
			var scan = WaitFor(() => _backend.Server.Scans.FirstOrDefault(s => s["device_id"] == "scan-device"));
			Assert.Equal(new Dictionary<string, string> {
				{ "device_id", "scan-device" }, { "device_locale", "fr_FR" }, { "device_type", "android" },
				{ "scan_ean", "3017620422003" }, { "scan_lat", "48.85" }, { "scan_long", "2.35" } }, scan);
		}

		[Fact]
		public void SubmitScan_with_no_backend_listening_returns_and_throws_nothing()
		{
			Settings.BackendAddress = "http://127.0.0.1:" + BackendFixture.FreePort();

			new ScanService("lost-device", "fr_FR", "android").SubmitScan("3017620422003", null, null);

			// There is no result to wait for, so the test sleeps a second and then checks that
			// nothing reached the fixture's server.
			Thread.Sleep(1000);
			Assert.DoesNotContain(_backend.Server.Scans, s => s["device_id"] == "lost-device");
		}

		[Fact]
		public void UpdatePushStatus_stores_1_for_true_and_0_for_false()
		{
			new DeviceService("push-on").UpdatePushStatus(true);
			new DeviceService("push-off").UpdatePushStatus(false);

			Assert.Equal("1", WaitFor(() => _backend.Server.DevicePush.GetValueOrDefault("push-on")));
			Assert.Equal("0", WaitFor(() => _backend.Server.DevicePush.GetValueOrDefault("push-off")));
		}

		[Fact]
		public async Task POST_sends_json_and_PUT_a_form_and_both_return_the_answer()
		{
			string posted = await RestClient.POST(_backend.Address + "/scan/create", new { device_id = "rest-device", scan_ean = "12345678" });
			string put = await RestClient.PUT(_backend.Address + "/device/notification",
				new Dictionary<string, string> { { "device_id", "rest-device" }, { "device_push", "1" } });

			// The server parses the JSON into a dictionary and writes it back, so the fields come
			// back in the order they were sent.
			Assert.Equal("{\"device_id\":\"rest-device\",\"scan_ean\":\"12345678\"}", posted);
			Assert.Equal("{\"device_id\":\"rest-device\",\"device_push\":\"1\"}", put);
		}

		[Fact]
		public async Task POST_and_PUT_return_null_on_an_error_status_or_no_server()
		{
			string deadServer = "http://127.0.0.1:" + BackendFixture.FreePort();

			// An unknown path gets 404 from the server and a dead port refuses the connection;
			// RestClient gives null in both cases.
			Assert.Null(await RestClient.POST(_backend.Address + "/unknown", new { }));
			Assert.Null(await RestClient.PUT(_backend.Address + "/unknown", new Dictionary<string, string>()));
			Assert.Null(await RestClient.POST(deadServer + "/scan/create", new { }));
			Assert.Null(await RestClient.PUT(deadServer + "/device/notification", new Dictionary<string, string>()));
		}
	}
}
