using System;
using System.IO;
using System.Linq;
using Alrato.Ff.Core;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using DataObjects.NET;
using Mono.Data.Sqlite;
using Xunit;

namespace Enterprise.Tests
{
	public class ScratchTests
	{
		[Fact]
		public void Old53()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Session;
				CreationService create = s.GetService<CreationService>();
				CompanyProfile cp = create.CompanyProfile("Firma AB", s.GetService<LookupService>().Country("se"));
				var c = create.Customer(cp, "K");
				var q = s.CreateObject<Quote>(cp, null);
				q.Customer = c;
				q.AppendNewItem().UnitPriceNet = 10;
				var inv = s.CreateObject<Invoice>(cp, null);
				inv.AppendNewItem().UnitPriceNet = 10;
				var rt = s.CreateObject<ReminderTerms>(cp, "x");
				cp.ReminderTerms.Add(rt);
				db.Session.Dispose();
				SqliteConnection.ClearAllPools();
				using (var connection = new SqliteConnection("Data Source=" + db.Path + ";Version=3"))
				using (var command = connection.CreateCommand())
				{
					connection.Open();
					command.CommandText = "UPDATE \"Quote\" SET \"PaymentTerms\" = NULL; INSERT INTO \"VERSIONS\" (\"Version\", \"Date\") VALUES ('5.3', 'x')";
					command.ExecuteNonQuery();
				}
				SqliteConnection.ClearAllPools();
				db.Connection = new SqliteDataConnection(db.Path, null);
				db.Connection.AskUserToBackupDBBeforeUpgrade = x => false;
				db.Connection.Open();
				s = db.Session = db.Connection.Domain.CreateSession();
				Assert.True(s.CreateQuery("Select Quote").Execute().Cast<Quote>().Single().PaymentTerms.IsSnapshot);
				Assert.NotNull(s.CreateQuery("Select ReminderTerms").Execute().Cast<ReminderTerms>().Last().EmailTemplate);
			}
		}
	}
}
