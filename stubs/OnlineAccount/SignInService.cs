// Stand-in for the online account (sign-in) service: no network. It issues a password for an e-mail address
// and "mails" it by writing it to <mailbox>/<address>.txt; a login succeeds with that password only.
using System;
using System.IO;

namespace OnlineAccount
{
	public class SignInService
	{
		private readonly string mailbox;

		public SignInService(string mailbox)
		{
			this.mailbox = mailbox;
		}

		public string MailFile(string email)
		{
			return Path.Combine(mailbox, email + ".txt");
		}

		/// <summary>Issues a new password for the address and sends it to the address.</summary>
		public void RequestPassword(string email)
		{
			Directory.CreateDirectory(mailbox);
			File.WriteAllText(MailFile(email), Guid.NewGuid().ToString("N").Substring(0, 8));
		}

		/// <summary>True when the password is the one last issued for the address.</summary>
		public bool Login(string email, string password)
		{
			return File.Exists(MailFile(email)) && File.ReadAllText(MailFile(email)) == password;
		}
	}
}
