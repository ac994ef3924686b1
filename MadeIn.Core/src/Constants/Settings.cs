namespace MadeIn.Core.Constants
{
	/// <summary>
	/// The backend's base address, which both repositories build their urls on; the app keeps the
	/// default, while an example or a test points it at another server.
	/// </summary>
	public static class Settings
	{
		public static string BackendAddress { get; set; } = "https://api.service.example";
	}
}
