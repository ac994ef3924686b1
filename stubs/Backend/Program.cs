// Runs the backend stand-in until it is stopped: dotnet run --project stubs/Backend -- http://127.0.0.1:5080
using System;
using System.Threading;

string address = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
using (new Backend.BackendServer(address))
{
	Console.WriteLine("backend stand-in listening on " + address);
	Thread.Sleep(Timeout.Infinite);
}
