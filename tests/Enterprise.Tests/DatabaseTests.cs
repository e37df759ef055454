/*
 * Checks what the database stores, using a fresh TestDatabase in each test. It covers what a new
 * database holds once reopened, how the query language filters, orders and tests for null, and
 * whether a refused removal or a rolled-back transaction leaves storage as it was. Reopen gives a
 * new session over the same storage, and the tests use it to read the stored state rather than
 * objects held in memory.
 */
using System;
using System.Linq;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Exceptions;
using Alrato.Ff.Core.Services;
using DataObjects.NET;
using Xunit;

namespace Enterprise.Tests
{
	public class DatabaseTests
	{
		/// <summary>
		/// Runs a query string in the session and casts every returned object to T; ToArray forces
		/// the enumeration, so a wrong T fails here with a cast error rather than later.
		/// </summary>
		private static T[] Select<T>(Session s, string query)
		{
			return s.CreateQuery(query).Execute().Cast<T>().ToArray();
		}

		[Fact]
		public void ANewDatabaseReopenedHoldsTheEssentialObjects()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Reopen();
				LookupService lookup = s.GetService<LookupService>();
				// The culture names are sorted before they are compared, so the order in which the
				// query returns the languages does not matter.
				Assert.Equal(new[] { "da", "de", "en", "es", "fr", "nl", "no", "pl", "sv" }, Select<Language>(s, "Select Language").Select(l => l.Culture.Name).OrderBy(n => n));
				Assert.Equal("SEK", lookup.Currency("SEK").Code);
				Assert.Equal("EUR", lookup.Currency("EUR").Code);
				Country sweden = lookup.Country("se");
				Assert.Equal("SEK", sweden.Currency.Code);
				Assert.False(string.IsNullOrEmpty(sweden.TaxName));
				Assert.Equal("EUR", lookup.Country("fi").Currency.Code);
				Assert.NotEmpty(sweden.VatGroups);
				Assert.Contains(Select<VatCode>(s, "Select VatCode"), c => c.Country == sweden && c.Rate == 0.25M);
				Assert.NotEmpty(Select<VatCodeReference>(s, "Select VatCodeReference"));
				// The administrator's password is random and kept only as a hash.
				Assert.Equal(DataObjects.NET.Security.HashingMethod.SHA1, Assert.IsAssignableFrom<UserAccount>(s.SystemObjects.AdministratorUser).PasswordHashingMethod);
				Assert.IsAssignableFrom<UserAccount>(s.SystemObjects.AnonymousUser);
				Assert.NotNull(s.SystemObjects.UsersRole);
			}
		}

		[Fact]
		public void QueriesFilterOrderAndTestForNull()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Session;
				Country sweden = s.GetService<LookupService>().Country("se");
				// string.Format turns the doubled braces into the single-brace field reference
				// {Country} and puts the extra clause in place of {0}; the country's ID is written
				// into the query as a number.
				string template = "Select VatCode Where {{Country}} = " + sweden.ID + " {0}";
				VatCode[] positive = Select<VatCode>(s, string.Format(template, "and {Rate} > 0 Order By {Name}"));
				Assert.NotEmpty(positive);
				Assert.All(positive, c => Assert.True(c.Rate > 0 && c.Country == sweden));
				// Order By {Name} is expected to give ordinal order: the returned names, sorted
				// again with an ordinal comparer, must come out as the same sequence.
				Assert.Equal(positive.Select(c => c.Name).OrderBy(n => n, StringComparer.Ordinal), positive.Select(c => c.Name));
				// Adding an ordering must neither add nor drop rows.
				Assert.Equal(Select<VatCode>(s, "Select VatCode").Length, Select<VatCode>(s, "Select VatCode Order By {Name}").Length);
				// No Swedish VAT code is expected to have a null name, so the is-null clause
				// returns nothing.
				Assert.Empty(Select<VatCode>(s, string.Format(template, "and {Name} is null")));
			}
		}

		[Fact]
		public void RemovingAReferencedObjectIsRefusedAndChangesNothing()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Session;
				VatCodeReference reference = Select<VatCodeReference>(s, "Select VatCodeReference").First();
				VatCode code = reference.Code;
				// The removal runs inside a nested transaction. The exception escapes it, and the
				// reopened session below shows the reference still pointing at the same code.
				Assert.Throws<ObjectIsInUseException>(() => s.ExecTransactionally(TransactionMode.Nested, delegate { code.Remove(); }));
				Session reopened = db.Reopen();
				VatCodeReference again = (VatCodeReference)Select<VatCodeReference>(reopened, "Select VatCodeReference").First(r => r.ID == reference.ID);
				Assert.Equal(code.ID, again.Code.ID);
			}
		}

		[Fact]
		public void ARolledBackTransactionLeavesNothingBehind()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Session;
				// The controller is created before the currency so that the rollback covers the
				// creation; the two null lookups check both this session and a fresh one.
				TransactionController tc = s.CreateTransactionController();
				s.GetService<CreationService>().Currency("NOK", "Norsk krone", "kr", true);
				tc.Rollback();
				Assert.Null(s.GetService<LookupService>().Currency("NOK"));
				Assert.Null(db.Reopen().GetService<LookupService>().Currency("NOK"));
			}
		}
	}
}
