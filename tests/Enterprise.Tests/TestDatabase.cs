using System;
using System.IO;
using Alrato.Ff.Core;
using DataObjects.NET;

namespace Enterprise.Tests
{
	/// <summary>
	/// A new database file in the temp folder, opened as the program opens it.
	/// </summary>
	sealed class TestDatabase : IDisposable
	{
		public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "enterprise-test-" + Guid.NewGuid().ToString("N") + ".db");
		public SqliteDataConnection Connection;
		public Session Session;

		public TestDatabase()
		{
			Reopen();
		}

		/// <summary>Builds a new domain over the same file and opens a new session.</summary>
		public Session Reopen()
		{
			if (Session != null)
				Session.Dispose();
			Connection = new SqliteDataConnection(Path, null);
			Connection.Open();
			return Session = Connection.Domain.CreateSession();
		}

		public void Dispose()
		{
			Session.Dispose();
			Connection.OnExitApplication();
			File.Delete(Path);
		}
	}
}
