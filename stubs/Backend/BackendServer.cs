// Stand-in for the app's backend server, which can't be had here. It answers only the two calls
// that MadeIn.Core makes: POST /scan/create with a scan as JSON, and PUT /device/notification with
// a device's push flag as a form. It keeps each scan and each device's flag in memory, prints each
// record it stores on one line, and answers with that record as JSON.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;

namespace Backend
{
	public class BackendServer : IDisposable
	{
		private readonly HttpListener _listener = new HttpListener();

		public ConcurrentQueue<Dictionary<string, string>> Scans { get; } = new ConcurrentQueue<Dictionary<string, string>>();
		public ConcurrentDictionary<string, string> DevicePush { get; } = new ConcurrentDictionary<string, string>();

		/// <summary>
		/// Starts listening at once on the base address, e.g. http://127.0.0.1:5080.
		/// </summary>
		public BackendServer(string baseAddress)
		{
			_listener.Prefixes.Add(baseAddress.TrimEnd('/') + "/");
			_listener.Start();
			Task.Run(Serve);
		}

		private async Task Serve()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await _listener.GetContextAsync();
				}
				catch (Exception) when (!_listener.IsListening)
				{
					return;
				}
				Answer(context);
			}
		}

		private void Answer(HttpListenerContext context)
		{
			var response = context.Response;
			try
			{
				string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
				string call = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
				Dictionary<string, string> record;
				if (call == "POST /scan/create")
				{
					record = JsonSerializer.Deserialize<Dictionary<string, string>>(body);
					Scans.Enqueue(record);
				}
				else if (call == "PUT /device/notification")
				{
					var form = HttpUtility.ParseQueryString(body);
					record = new Dictionary<string, string> { { "device_id", form["device_id"] }, { "device_push", form["device_push"] } };
					DevicePush[form["device_id"]] = form["device_push"];
				}
				else
				{
					response.StatusCode = 404;
					response.Close();
					return;
				}
				string json = JsonSerializer.Serialize(record);
				Console.WriteLine(call + " " + json);
				response.ContentType = "application/json";
				response.Close(Encoding.UTF8.GetBytes(json), false);
			}
			catch (Exception)
			{
				response.StatusCode = 400;
				response.Close();
			}
		}

		public void Dispose()
		{
			_listener.Close();
		}
	}
}
