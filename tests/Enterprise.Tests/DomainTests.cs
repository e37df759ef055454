/*
 * Exercises the sales-document rules on invoices built in a fresh TestDatabase with a Swedish
 * company profile. The tests cover totals and VAT per code, account and group in net, gross and
 * no-VAT mode, and ROT and RUT deductions with their reservation on the customer. They also cover
 * defaults flowing from profile and customer, refused inputs, VAT codes that change with date and
 * zone, item ordering and copying, product prices, cash discounts, service lookups and VAT mapping
 * periods. The helpers create the profile, an invoice on the profile's invoice series, a line
 * priced in the document's own VAT mode, and a customer eligible for both deductions.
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
	public class DomainTests
	{
		/// <summary>
		/// The profile is made for Sweden, whose VAT groups, currency and home zone the tests rely
		/// on.
		/// </summary>
		private static CompanyProfile Company(Session s)
		{
			return s.GetService<CreationService>().CompanyProfile("Firma AB", s.GetService<LookupService>().Country("se"));
		}

		private static Invoice NewInvoice(CompanyProfile cp)
		{
			// The invoice draws its number from the profile's invoice series. Creation is refused
			// when the profile's sales options lack a VAT zone or VAT group, as a later test
			// checks.
			return cp.Session.CreateObject<Invoice>(cp, cp.Session.GetService<LookupService>().NumberSeries(cp, NumberSeriesType.Invoice));
		}

		private static VatGroup Group(CompanyProfile cp, string name)
		{
			// Single throws unless exactly one of the country's groups has that name.
			return cp.Country.VatGroups.Single(g => g.Name == name);
		}

		/// <summary>A line with the price of the document's vat mode.</summary>
		private static SalesItem Line(SalesDocument d, decimal price, decimal quantity = 1, string group = "25 procent")
		{
			SalesItem item = d.AppendNewItem();
			// The price goes to the gross or the net field to match the document's current mode,
			// so Line(d, 100) means 100 gross in a gross document and 100 net otherwise.
			item.VatGroupId = Group(d.CompanyProfile, group).ID;
			item.Quantity = quantity;
			if (d.VatMode == VatMode.Gross)
				item.UnitPriceGross = price;
			else
				item.UnitPriceNet = price;
			return item;
		}

		private static Customer RotCustomer(CompanyProfile cp)
		{
			// Both deductions are switched on for the profile. The limits, person ids and property
			// set here are what documents copy from the customer and what sending checks and
			// reserves against.
			cp.ActivateRotFradrag = cp.ActivateRutFradrag = true;
			Customer customer = cp.Session.GetService<CreationService>().Customer(cp, "Kund");
			customer.RotFradragMaximumAmount = 50000;
			customer.RutFradragMaximumAmount = 25000;
			customer.RotFradragPersonIds = "19800101-1234";
			customer.RotFradragProperty = "Kiruna 1:1";
			return customer;
		}

		[Fact]
		public void TotalsAreSummedPerVatCodeAfterTheDocumentDiscountAndStored()
		{
			using (var db = new TestDatabase())
			{
				CompanyProfile cp = Company(db.Session);
				Invoice d = NewInvoice(cp);
				// The discount is a fraction, so 0.1 means ten percent; the totals below show it
				// applied per VAT bucket rather than per line.
				d.Discount = 0.1M;
				Line(d, 99.99M, 3);
				Line(d, 10.01M, 1, "12 procent");
				// 25 %: 299.97 net, 74.9925 VAT; 12 %: 10.01 net, 1.2012 VAT; each bucket discounted, then rounded.
				Assert.Equal(new[] { 309.98M, 386.17M, 278.98M, 68.57M, 347.55M, 347.55M, 0M },
					new[] { d.NetTotalBeforeDiscount, d.GrossTotalBeforeDiscount, d.NetTotal, d.VatTotal, d.GrossTotal, d.RoundedTotal, d.RoundingAmount });
				// The VAT amounts are the bucket values after discount and rounding, 67.49325 to
				// 67.49 and 1.08108 to 1.08, sorted so the specification's own order does not
				// matter.
				Assert.Equal(new[] { 1.08M, 67.49M }, d.VatSpecification.Select(a => a.Vat).OrderBy(v => v));
				// Account 3001 holds only the 25 % bucket, whose discounted net 269.973 rounds to
				// 269.97; the 12 % bucket's 9.009 becomes 9.01 under its group.
				Assert.Equal(269.97M, d.VatSpecificationPerSalesAccount["3001"].Net);
				Assert.Equal(9.01M, d.VatSpecificationPerVatGroup[Group(cp, "12 procent")].Net);
				// With two groups on the document there is no single distinct group.
				Assert.Null(d.DistinctVatGroup);

				// Reading the invoice back through a reopened session shows that the gross total
				// was stored, not only computed in memory.
				Invoice stored = db.Reopen().CreateQuery("Select Invoice").Execute().Cast<Invoice>().Single();
				Assert.Equal(347.55M, stored.GrossTotal);
			}
		}

		[Fact]
		public void GrossPricesAndNoVatTakeTheirOwnPaths()
		{
			using (var db = new TestDatabase())
			{
				CompanyProfile cp = Company(db.Session);
				// The invoice is created after the profile's mode is set, so it starts in gross
				// mode.
				cp.SalesDocumentOptions.VatMode = VatMode.Gross;
				Invoice d = NewInvoice(cp);
				Line(d, 100M, 3);
				Line(d, 9.99M, 1, "6 procent");
				// Net is taken from gross: 300 / 1.25 is 240 and 9.99 / 1.06 is 9.4245, giving
				// 249.42. After the discount, 270 gross yields 216 net and 54 VAT, and 8.991 gross
				// yields 8.48 net and 0.51 VAT.
				d.Discount = 0.1M;
				// The VAT is taken out of the gross: 25 % of 300 is 60, 6 % of 9.99 is 0.5655; the net is what remains.
				Assert.Equal(new[] { 249.42M, 309.99M, 224.48M, 54.51M, 278.99M },
					new[] { d.NetTotalBeforeDiscount, d.GrossTotalBeforeDiscount, d.NetTotal, d.VatTotal, d.GrossTotal });

				// Without VAT the lines keep their net prices and the document has no VAT at all.
				d.VatMode = VatMode.NoVat;
				// In no-VAT mode each gross total equals its net total, and the nets keep the
				// values derived earlier from the gross prices.
				Assert.Equal(new[] { 249.42M, 249.42M, 224.48M, 0M, 224.48M },
					new[] { d.NetTotalBeforeDiscount, d.GrossTotalBeforeDiscount, d.NetTotal, d.VatTotal, d.GrossTotal });
				Assert.Empty(d.VatSpecification);
				Assert.Null(d.DistinctVatGroup);
			}
		}

		[Fact]
		public void RotAndRutAreTheRateTimesTheGrossOfTheirItemsCappedAndFloored()
		{
			using (var db = new TestDatabase())
			{
				CompanyProfile cp = Company(db.Session);
				Customer customer = RotCustomer(cp);
				customer.RotFradragMaximumAmount = 2500;
				Invoice d = NewInvoice(cp);
				d.Customer = customer;
				// The RUT rate is set by hand; with both deductions active a new document starts
				// with the ROT rate, 0.3, as the next assertion expects.
				d.RutFradragPercentage = cp.RUTPercentages[0];
				SalesItem work = Line(d, 987.65M);
				work.RotFradragApplies = true;
				// This line has no ROT flag, so its gross of 625 counts toward neither deduction.
				Line(d, 500M);
				// ROT comes first; both start from the gross 1234.56 of the ROT item: 370.368 and 617.28, floored.
				Assert.Equal(new[] { 0.3M, 370M, 617M, 987M }, new[] { d.RotFradragPercentage.Rate, d.RotFradragAmount, d.RutFradragAmount, d.RotOrRutFradragAmount });
				// Ten units give 9876.50 net and 12345.625 gross, rounded to 12345.63. RUT at 0.5
				// is 6172.815, floored to 6172, which stays under its limit of 25000.
				work.Quantity = 10;
				// 3703.689 is cut to the customer's ROT maximum of 2500.
				Assert.Equal(new[] { 2500M, 6172M }, new[] { d.RotFradragAmount, d.RutFradragAmount });

				// With only RUT active a new document takes the RUT rate.
				cp.ActivateRotFradrag = false;
				Invoice rutOnly = NewInvoice(cp);
				Assert.Equal(0.5M, rutOnly.RutFradragPercentage.Rate);
				Assert.Null(rutOnly.RotFradragPercentage);
			}
		}

		[Fact]
		public void ANewDocumentTakesTheProfileDefaultsAndANewCustomerOnlyTheUnchangedOnes()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Session;
				LookupService lookup = s.GetService<LookupService>();
				CompanyProfile cp = Company(s);
				// A 5 % profile discount is the default that a new invoice should pick up.
				cp.SalesDocumentOptions.Discount = 0.05M;
				Invoice d = NewInvoice(cp);
				Line(d, 100M);
				Assert.Equal(VatMode.Net, d.VatMode);
				Assert.Equal("Sverige", d.VatZone.Name);
				Assert.Equal("SEK", d.Currency.Code);
				Assert.Equal(0.05M, d.Discount);
				Assert.Equal(RoundingMode.None, d.RoundingMode);
				// The document holds a snapshot of the profile's payment terms, and Original
				// points back at the profile's live object.
				Assert.True(d.PaymentTerms.IsSnapshot);
				Assert.Same(cp.InvoiceOptions.PaymentTerms, d.PaymentTerms.Original);

				Customer customer = RotCustomer(cp);
				customer.SalesDocumentOptions.VatMode = VatMode.Gross;
				customer.SalesDocumentOptions.Currency = lookup.Currency("EUR");
				customer.SalesDocumentOptions.Discount = 0.1M;
				PaymentTerms terms = s.CreateObject<PaymentTerms>(cp, "10 dagar", 10);
				customer.InvoiceOptions.PaymentTerms = terms;
				customer.DeliveryAddress = s.CreateObject<Address>(customer);
				customer.DeliveryAddress.City = "Helsingfors";
				customer.DeliveryAddress.Country = lookup.Country("fi");
				// The user's discount now differs from the profile default, so the customer change
				// below keeps it instead of applying the customer's 0.1.
				d.Discount = 0.2M;
				d.Customer = customer;

				// The discount the user set stays; the other defaults come from the customer.
				Assert.Equal(VatMode.Gross, d.VatMode);
				Assert.Equal("EUR", d.Currency.Code);
				Assert.Equal(0.2M, d.Discount);
				Assert.True(d.PaymentTerms.IsSnapshot);
				Assert.Same(terms, d.PaymentTerms.Original);
				Assert.True(d.DeliveryAddress.IsSnapshot);
				Assert.Equal("Helsingfors", d.DeliveryAddress.City);
				Assert.Same(customer, d.DeliveryAddress.Owner);
				// The delivery address in Finland puts the document, and its line, in the EU zone.
				Assert.Equal("EU", d.VatZone.Name);
				// The VAT is zero because the 100 net line moved into the EU zone along with the
				// document.
				Assert.Equal(0M, d.VatTotal);
				// The ROT and RUT limits, person ids and property are copied from the customer.
				Assert.Equal(new object[] { 50000M, 25000M, "19800101-1234", "Kiruna 1:1" },
					new object[] { d.RotFradragMaximumAmount, d.RutFradragMaximumAmount, d.RotFradragPersonIds, d.RotFradragProperty });

				// A customer without addresses in a zone gets the zone of its settings.
				Customer export = s.GetService<CreationService>().Customer(cp, "Export AS");
				export.SalesDocumentOptions.VatZone = s.CreateQuery("Select VatZone").Execute().Cast<VatZone>().Single(z => z.Name == "Export");
				// Apart from its zone, the export customer keeps its initial settings, so mode,
				// terms and address fall back to the profile's and replace the first customer's
				// values.
				d.Customer = export;
				Assert.Equal("Export", d.VatZone.Name);
				Assert.Null(d.DeliveryAddress);
				Assert.Same(cp.InvoiceOptions.PaymentTerms, d.PaymentTerms.Original);
				Assert.Equal(VatMode.Net, d.VatMode);

				// Without a customer the deduction limits and identifiers are cleared.
				d.Customer = customer;
				d.Customer = null;
				Assert.Equal(new object[] { 0M, 0M, null, null },
					new object[] { d.RotFradragMaximumAmount, d.RutFradragMaximumAmount, d.RotFradragPersonIds, d.RotFradragProperty });
			}
		}

		[Fact]
		public void NoZoneOrGroupABadDiscountAndLiveTermsOrAddressesAreRefused()
		{
			using (var db = new TestDatabase())
			{
				CompanyProfile cp = Company(db.Session);
				SalesDocumentOptions options = cp.SalesDocumentOptions;
				VatZone zone = options.VatZone;
				// Each missing setting is restored before the next one is cleared, so each
				// exception has a single cause; neither refused attempt leaves an invoice behind.
				options.VatZone = null;
				Assert.Throws<NoVatZoneDefinedException>(() => NewInvoice(cp));
				options.VatZone = zone;
				options.VatGroup = null;
				Assert.Throws<NoVatGroupDefinedException>(() => NewInvoice(cp));
				Assert.Empty(db.Session.CreateQuery("Select Invoice").Execute());

				options.VatGroup = Group(cp, "25 procent");
				Invoice d = NewInvoice(cp);
				// The discount is a fraction in [0, 1] with both ends allowed; a refused
				// assignment keeps the previous value of 1.
				d.Discount = 1;
				Assert.Throws<ArgumentOutOfRangeException>(() => d.Discount = 1.01M);
				Assert.Throws<ArgumentOutOfRangeException>(() => d.Discount = -0.01M);
				Assert.Equal(1M, d.Discount);
				// Payment terms and delivery address accept only snapshots. The profile's live
				// terms, null and the customer's live address are all refused, and the snapshot
				// stays.
				Assert.Throws<InvalidOperationException>(() => d.PaymentTerms = cp.InvoiceOptions.PaymentTerms);
				Assert.Throws<InvalidOperationException>(() => d.PaymentTerms = null);
				Customer customer = db.Session.GetService<CreationService>().Customer(cp, "Kund");
				Assert.Throws<InvalidOperationException>(() => d.DeliveryAddress = customer.Address);
				Assert.True(d.PaymentTerms.IsSnapshot);
			}
		}

		[Fact]
		public void ChangingTheDateOrZoneUpdatesTheVatCodesAndSalesAccountsOfTheItems()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Session;
				CompanyProfile cp = Company(s);
				VatGroup group = Group(cp, "25 procent");
				VatZone home = cp.SalesDocumentOptions.VatZone;
				// From 2020 the group maps to a 30 % code booked on another account.
				VatCodeReference old = s.CreateQuery("Select VatCodeReference").Execute().Cast<VatCodeReference>().Single(r => r.Zone == home && r.Group == group);
				old.ActiveUntil = new DateTime(2020, 1, 1);
				CreationService create = s.GetService<CreationService>();
				VatCode thirty = create.VatCode(cp.Country, "30 procent", 0.3M, "30%");
				create.VatCodeReference(home, group, thirty, new DateTime(2020, 1, 1), null, true).SalesAccount = "3011";

				Invoice d = NewInvoice(cp);
				// On the last day of the old mapping, lines of 100 and 200 net give 75 VAT, all
				// booked on account 3001.
				d.Date = new DateTime(2019, 12, 31);
				SalesItem a = Line(d, 100M), b = Line(d, 200M);
				Assert.Equal(75M, d.VatTotal);
				Assert.Equal("3001", d.VatSpecificationPerSalesAccount.Keys.Single());
				// Moving the date onto the new mapping's first day switches both items to the 30 %
				// code, giving 90 VAT, 390 gross and account 3011.
				d.Date = new DateTime(2020, 1, 1);
				Assert.Same(thirty, a.VatCode);
				Assert.Same(thirty, b.VatCode);
				Assert.Equal(90M, d.VatTotal);
				Assert.Equal(390M, d.GrossTotalBeforeDiscount);
				Assert.Equal("3011", d.VatSpecificationPerSalesAccount.Keys.Single());
				// The export zone maps the group to a code named Export that carries no VAT and is
				// booked on 3105.
				d.VatZone = s.CreateQuery("Select VatZone").Execute().Cast<VatZone>().Single(z => z.Name == "Export");
				Assert.Equal(new[] { "Export", "Export" }, new[] { a.VatCode.Name, b.VatCode.Name });
				Assert.Equal(new[] { 0M, 300M }, new[] { d.VatTotal, d.GrossTotal });
				Assert.Equal("3105", d.VatSpecificationPerSalesAccount.Keys.Single());
			}
		}

		[Fact]
		public void SendingReservesRotAndRutOnTheCustomerReopeningGivesThemBackAndMissingIdsAreRefused()
		{
			using (var db = new TestDatabase())
			{
				CompanyProfile cp = Company(db.Session);
				Customer customer = RotCustomer(cp);
				Invoice d = NewInvoice(cp);
				d.Customer = customer;
				d.RutFradragPercentage = cp.RUTPercentages[0];
				// The 8000 net line is 10000 gross, so ROT reserves 3000 and RUT reserves 5000.
				Line(d, 8000M).RotFradragApplies = true;
				// Closing the form reserves nothing. Only the move to Sent takes the amounts off
				// the customer's limits, and the move back returns them.
				d.SetStatus(DocumentStatus.FormClosed);
				Assert.Equal(new[] { 50000M, 25000M }, new[] { customer.RotFradragMaximumAmount, customer.RutFradragMaximumAmount });
				d.SetStatus(DocumentStatus.Sent);
				Assert.Equal(new[] { 47000M, 20000M }, new[] { customer.RotFradragMaximumAmount, customer.RutFradragMaximumAmount });
				d.SetStatus(DocumentStatus.FormClosed);
				Assert.Equal(new[] { 50000M, 25000M }, new[] { customer.RotFradragMaximumAmount, customer.RutFradragMaximumAmount });

				// Without a property the send is refused while ROT is active; the message is kept
				// for comparison below.
				customer.RotFradragProperty = null;
				RotException rot = Assert.Throws<RotException>(() => d.SetStatus(DocumentStatus.Sent));
				// RUT needs only the person ids, and its refusal reuses the ROT message.
				cp.ActivateRotFradrag = false;
				d.SetStatus(DocumentStatus.Sent);
				d.SetStatus(DocumentStatus.FormClosed);
				// Emptying the person ids makes the RUT-only send fail too, and the refused status
				// change leaves the document in FormClosed.
				customer.RotFradragPersonIds = "";
				Assert.Equal(rot.Message, Assert.Throws<RotException>(() => d.SetStatus(DocumentStatus.Sent)).Message);
				Assert.Equal(DocumentStatus.FormClosed, d.Status);

				// A document without a customer is sent and reopened with nothing to reserve.
				Invoice none = NewInvoice(cp);
				none.SetStatus(DocumentStatus.FormClosed);
				none.SetStatus(DocumentStatus.Sent);
				none.SetStatus(DocumentStatus.FormClosed);
				Assert.Equal(DocumentStatus.FormClosed, none.Status);
			}
		}

		[Fact]
		public void ACopyDropsThePerItemRoundingAndIsRecalculated()
		{
			using (var db = new TestDatabase())
			{
				CompanyProfile cp = Company(db.Session);
				Invoice d = NewInvoice(cp);
				// Each 0.02 net line carries 0.005 VAT; when the VAT is summed first the total is
				// 0.01.
				Line(d, 0.02M);
				Line(d, 0.02M);
				Assert.Equal(0.01M, d.VatTotal);
				// Rounded on each item, 0.005 of VAT becomes 0.01 twice.
				d.SetProperty("Options", VoucherOptions.RoundVatOnEachSalesItem);
				d.Discount = 0;
				Assert.Equal(0.02M, d.VatTotal);
				Assert.Equal(0.02M, d.VatSpecificationPerVatGroup.Values.Single().Vat);
				// When every line is in one group, that group is the distinct one.
				Assert.Same(Group(cp, "25 procent"), d.DistinctVatGroup);

				// The copy, again on the invoice series, starts with no options, so its VAT is
				// summed before rounding and comes back to 0.01. The original lists the copy as
				// its only related document.
				Invoice copy = (Invoice)d.Copy(db.Session.GetService<LookupService>().NumberSeries(cp, NumberSeriesType.Invoice), true, false, null);
				Assert.Equal(VoucherOptions.None, copy.Options);
				Assert.Equal(new[] { 0.04M, 0.01M }, new[] { copy.NetTotal, copy.VatTotal });
				Assert.Equal(new Voucher[] { copy }, d.GetAllRelatedDocuments());
			}
		}

		[Fact]
		public void ItemsAreAppendedInsertedMovedRemovedCopiedAndSavedAsProducts()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Session;
				CompanyProfile cp = Company(s);
				Unit hour = s.CreateObject<Unit>();
				hour.Code = "tim";
				cp.Units.Add(hour);
				Invoice d = NewInvoice(cp);
				SalesItem a = Line(d, 100M), b = Line(d, 10M);
				// Inserting at index 1 places the new item between the two appended ones.
				SalesItem c = d.InsertNewItem(1);
				c.UnitPriceNet = 1;
				Func<Item[]> ordered = () => d.Items.OrderBy(i => i.Index).ToArray();
				Assert.Equal(new Item[] { a, c, b }, ordered());
				// b moves above c, while a is already first and c already last, so those two moves
				// leave the order unchanged.
				b.MoveUp();
				a.MoveUp();
				c.MoveDown();
				Assert.Equal(new Item[] { a, b, c }, ordered());
				b.Remove();
				Assert.Equal(new Item[] { a, c }, ordered());
				// With b removed the net total is 100 + 1.
				Assert.Equal(101M, d.NetTotal);

				a.ProductCode = "P1";
				a.UnitCode = "tim";
				a.VatGroupId = Group(cp, "12 procent").ID;
				a.DiscountPercent = 10;
				Invoice other = NewInvoice(cp);
				// The copy is expected with quantity -1, the sign of the original's 1 reversed,
				// and keeps its code, unit, discount and group. So 100 × -1 less 10 % is -90 net,
				// and -100.80 with 12 % VAT.
				SalesItem copy = (SalesItem)a.CopyTo(other, true);
				Assert.Equal(new object[] { "P1", "tim", -1M, 10M, "12 procent" }, new object[] { copy.ProductCode, copy.UnitCode, copy.Quantity, copy.DiscountPercent, copy.VatGroup.Name });
				Assert.Equal(new[] { -90M, -100.80M }, new[] { other.NetTotal, other.GrossTotal });

				// The product takes the item's code, the profile unit whose code matches, the net
				// unit price as its cost because the document is in net mode, and the item's
				// group.
				Product product = a.CreateProduct();
				Assert.Equal(new object[] { "P1", hour, 100M, false, "12 procent" }, new object[] { product.Code, product.Unit, product.UnitCost, product.UnitCostIsGross, product.VatGroup.Name });
				Assert.Same(cp, product.CompanyProfile);
			}
		}

		[Fact]
		public void AProductBringsItsPriceFromThePriceListOrItsOwnForTheVatMode()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Session;
				CompanyProfile cp = Company(s);
				Product product = s.CreateObject<Product>(cp);
				product.Code = "P";
				product.UnitCost = 80;
				product.VatGroup = Group(cp, "12 procent");
				Invoice own = NewInvoice(cp);
				SalesItem item = own.AppendNewItem();
				// Without a price list the product's own cost of 80 is taken as net, and 12 % VAT
				// makes 89.60 gross.
				item.Product = product;
				Assert.Equal(new object[] { "P", "12 procent", 80M, 89.60M }, new object[] { item.ProductCode, item.VatGroup.Name, item.UnitPriceNet, item.UnitPriceGross });

				PriceList list = s.CreateObject<PriceList>();
				ProductPrice price = s.CreateObject<ProductPrice>();
				price.Product = product;
				price.UnitPrice = 112;
				price.UnitPriceIsGross = true;
				list.Prices.Add(price);
				cp.PriceLists.Add(list);
				// From here on new invoices use the price list, where the product's 112 gross
				// means 100 net at 12 %.
				cp.SalesDocumentOptions.PriceList = list;
				Invoice net = NewInvoice(cp);
				net.AppendNewItem().Product = product;
				Assert.Equal(new[] { 100M, 112M }, new[] { net.NetTotal, net.GrossTotal });
				cp.SalesDocumentOptions.VatMode = VatMode.Gross;
				Invoice gross = NewInvoice(cp);
				SalesItem grossItem = gross.AppendNewItem();
				grossItem.Product = product;
				// In gross mode the list price is used as it stands: three at 112 is 336 gross and
				// 300 net.
				grossItem.Quantity = 3;
				Assert.Equal(new[] { 100M, 336M, 300M }, new[] { grossItem.UnitPriceNet, gross.GrossTotal, gross.NetTotal });
			}
		}

		[Fact]
		public void ACashDiscountFractionGivesTheRoundedAmountAndTheAmountGivesTheFraction()
		{
			using (var db = new TestDatabase())
			{
				CompanyProfile cp = Company(db.Session);
				cp.InvoiceOptions.PaymentTerms.CashDiscountPercent = 2;
				Invoice d = NewInvoice(cp);
				// 800 net at 25 % makes 1000 gross, the amount the cash discount works on.
				Line(d, 800M);
				// A fraction of 0.012345 gives 12.345, rounded to 12.35 and leaving 987.65; the
				// terms' own 2 % is reported alongside.
				var entry = new DiscountSpecifiedAccountEntry(d, 0.012345M);
				Assert.Equal(new[] { 1000M, 12.35M, 987.65M, 2M }, new[] { entry.Amount, entry.DiscountAmount, entry.NetAmount, entry.TermsDiscountPercent });
				// Setting the amount derives the fraction and the percent from 25 of 1000; setting
				// the percent back to 2 then gives 20.
				entry.DiscountAmount = 25;
				Assert.Equal(new[] { 0.025M, 2.5M }, new[] { entry.Discount, entry.DiscountPercent });
				entry.DiscountPercent = 2;
				Assert.Equal(20M, entry.DiscountAmount);
			}
		}

		[Fact]
		public void TheServicesCreateAndFindTheObjects()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Session;
				CompanyProfile cp = Company(s);
				Customer customer = s.GetService<CreationService>().Customer(cp, "Kund");
				s.CreateObject<Payment>(cp, customer, DateTime.Today, 100M);
				// The cancellation note is numbered from the profile's cancellation-note series,
				// which the test later expects to be the invoice series itself.
				s.CreateObject<CancellationNote>(cp, cp.CancellationNoteOptions.NumberSeries);

				// Everything below is read through a reopened session, so it checks the stored
				// objects and the stored profile defaults.
				s = db.Reopen();
				LookupService lookup = s.GetService<LookupService>();
				cp = s.GetService<OnlineService>().GetCompanyProfiles().Single();
				Assert.Equal("Kund", lookup.Customers(cp).Cast<Customer>().Single().Name);
				Assert.Same(cp.PaymentOptions, lookup.Customers(cp).Cast<Customer>().Single().PaymentOptions.Parent);
				Assert.Equal(100M, lookup.Payments(cp).Cast<Payment>().Single().Amount);
				Assert.Equal(cp.CancellationNoteOptions.CancellationNoteTitle, lookup.CancellationNotes(cp).Cast<CancellationNote>().Single().CancellationNoteTitle);
				Assert.Same(lookup.NumberSeries(cp, NumberSeriesType.Invoice), cp.CancellationNoteOptions.NumberSeries);
				// The invoice series is expected to stand at 2 after the cancellation note drew
				// from it.
				Assert.Equal(2, lookup.NumberSeries(cp, NumberSeriesType.Invoice).NextNumber);
				Assert.Equal(NumberSeriesType.Payment, lookup.NumberSeries(cp, NumberSeriesType.Payment).SeriesType);
				Assert.Same(cp.DocumentLayouts[0], cp.PaymentOptions.Layout.BasedOn);
				Assert.IsAssignableFrom<CancellationNoteLayout>(cp.CancellationNoteOptions.Layout);
				Assert.Equal(new[] { 0.3M, 0.5M }, new[] { cp.ROTPercentages.Single().Rate, cp.RUTPercentages.Single().Rate });
				Assert.Same(cp.DefaultReminderTerms, cp.ReminderTerms.Single());
				Assert.Equal(new object[] { "[Print]", "sv", "25 procent" }, new object[] { cp.DocumentOptions.PreferredSendMethod, cp.DocumentOptions.Language.Culture.Name, cp.SalesDocumentOptions.VatGroup.Name });
				Assert.Null(lookup.Currency("NOK"));
			}
		}

		[Fact]
		public void VatMappingsOverlapOnHalfOpenPeriodsAndTheDefaultsAreMadeOnce()
		{
			using (var db = new TestDatabase())
			{
				Session s = db.Session;
				VatService vat = s.GetService<VatService>();
				Country sweden = s.GetService<LookupService>().Country("se");
				// The home zone is the one for a Swedish seller selling to a Swedish buyer.
				VatZone home = vat.GetVatZone(sweden, sweden);
				VatGroup group = vat.GetDefaultVatGroup(sweden);
				VatCodeReference standing = s.CreateQuery("Select VatCodeReference").Execute().Cast<VatCodeReference>().Single(r => r.Zone == home && r.Group == group);
				// While the standing mapping has no end, even an open-ended query far in the
				// future finds it.
				Assert.Same(standing, vat.DoesCodeReferenceExist(home, group, null, new DateTime(2030, 1, 1), null));
				// Once the mapping ends, a query starting on its end date finds nothing because
				// the end is exclusive, while a range starting the day before still overlaps it.
				standing.ActiveUntil = new DateTime(2020, 1, 1);
				Assert.Null(vat.DoesCodeReferenceExist(home, group, null, new DateTime(2020, 1, 1), null));
				Assert.Same(standing, vat.DoesCodeReferenceExist(home, group, null, new DateTime(2019, 12, 31), new DateTime(2020, 6, 1)));
				VatGroup twelve = sweden.VatGroups.Single(g => g.Name == "12 procent");
				// The 12 % group keeps its own open mapping, unaffected by the change.
				Assert.Same(twelve, vat.DoesCodeReferenceExist(home, twelve, null, new DateTime(2020, 1, 1), null).Group);
				Assert.Equal("EU", vat.GetVatZone(sweden, s.GetService<LookupService>().Country("fi")).Name);

				int references = s.CreateQuery("Select VatCodeReference").Execute().Count;
				// Running the default setup again adds no mappings and no groups, leaving four
				// groups for Sweden.
				vat.EnsureDefaultVatConfiguration();
				Assert.Equal(references, s.CreateQuery("Select VatCodeReference").Execute().Count);
				Assert.Equal(4, sweden.VatGroups.Count());
			}
		}
	}
}
