// Stand-in for the licence server: it makes no connection and refuses every key, so no licence is ever granted.
using System.Configuration;

namespace LicenseServer
{
	/// <summary>The server's answer to a licence key.</summary>
	public class LicenseCheck
	{
		public bool Accepted { get; set; }
		public string Message { get; set; }
	}

	public class LicenseServerClient
	{
		private readonly string address;

		public LicenseServerClient(string address)
		{
			this.address = address;
		}

		/// <summary>The server address from the setting "LicenseServer" (this machine by default).</summary>
		public static string ConfiguredAddress
		{
			get { return ConfigurationManager.AppSettings["LicenseServer"] ?? "http://localhost/license"; }
		}

		public LicenseCheck Activate(string key)
		{
			return new LicenseCheck { Accepted = false, Message = "The licence server at " + address + " did not accept the key." };
		}
	}
}
