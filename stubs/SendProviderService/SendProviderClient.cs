// Stand-in for the online document send provider service (it takes documents and sends them on to the customers): it
// makes no connection. While the app setting "SendProviderFolder" names a folder it offers one provider, and it stores
// each document of a batch it receives there: its data as text and its PDF. It refuses batches while Fail is set (app
// setting "SendProviderFails" = "true").
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace SendProviderService
{
	/// <summary>A document of a batch.</summary>
	public class ProviderDocument
	{
		public string Name { get; set; }
		public string Data { get; set; }
		public byte[] Pdf { get; set; }
	}

	public static class SendProviderClient
	{
		// The provider the service offers.
		public const string Key = "DocumentService";
		public const string ActionName = "Send with the document service";
		public const string Description = "The document service sends the documents on to your customers.";
		public const string MustAcceptText = "I accept the terms of the document service.";

		/// <summary>Where received documents are stored; null when the service offers no provider.</summary>
		public static string Folder = ConfigurationManager.AppSettings["SendProviderFolder"];

		/// <summary>When true the service refuses every batch.</summary>
		public static bool Fail = ConfigurationManager.AppSettings["SendProviderFails"] == "true";

		/// <summary>Takes the documents for the provider: stores "&lt;name&gt;.txt" and "&lt;name&gt;.pdf" each in its folder.</summary>
		public static void SendBatch(string providerKey, IList<ProviderDocument> documents)
		{
			if (Fail || Folder == null || providerKey != Key)
				throw new IOException("The document service refused the documents.");
			Directory.CreateDirectory(Folder);
			foreach (ProviderDocument document in documents)
			{
				File.WriteAllText(Path.Combine(Folder, document.Name + ".txt"), document.Data);
				File.WriteAllBytes(Path.Combine(Folder, document.Name + ".pdf"), document.Pdf);
			}
		}
	}
}
