// Stand-in for the ModernHttpClient package, which no registry here serves: the core only creates
// its NativeMessageHandler with no arguments, so this one hands every request on to .NET's own
// HttpClientHandler instead of a platform's native HTTP stack.
using System.Net.Http;

namespace ModernHttpClient
{
	public class NativeMessageHandler : HttpClientHandler
	{
	}
}
