using System.Configuration;
using System.IO;
using System.Net.Mail;

namespace Alrato.Ff.App.Logic.Documents.Helpers
{
	/// <summary>
	/// Sends e-mails through System.Net.Mail. With the app setting "SmtpPickupDirectory" they are written into that
	/// folder as .eml files; without it they go to the SMTP server of the mail settings.
	/// </summary>
	public static class EmailHelper
	{
		public static string PickupDirectory = ConfigurationManager.AppSettings["SmtpPickupDirectory"];

		/// <summary>The sender (app setting "EmailFrom").</summary>
		public static string From = ConfigurationManager.AppSettings["EmailFrom"] ?? "noreply@localhost";

		public static void Send(string to, string subject, string body, string attachmentName, byte[] attachment)
		{
			using (MailMessage message = new MailMessage(From, to, subject, body))
			using (SmtpClient client = new SmtpClient())
			{
				message.Attachments.Add(new Attachment(new MemoryStream(attachment), attachmentName, "application/pdf"));
				if (PickupDirectory != null)
				{
					Directory.CreateDirectory(PickupDirectory);
					client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
					client.PickupDirectoryLocation = PickupDirectory;
				}
				client.Send(message);
			}
		}
	}
}
