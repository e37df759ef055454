/*
 * Holds the paths, flags and database upgrade steps shared by the concrete data connections, which
 * supply the storage-specific work through the abstract members. The constructor derives a temp
 * folder, an assemblies folder and a version-file path from the product name and the assembly
 * version. UpgradeDatabase compares the version stored in the database with fixed thresholds and
 * runs each data migration that applies, calling UpgradeDatabaseV5_7, UpgradeDatabaseV5_8_Gobd and
 * UpgradeDatabaseForPaymentReports in that order. Each migration block opens its own transaction
 * on the given Session; it commits on success, and on failure it rolls back and rethrows, so
 * blocks that already committed stay committed. OnBeforeBuildDomain hooks InitSystemObjects to the
 * domain's system-object event, and UpdateMode tells the domain build whether to upgrade the
 * schema.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using DataObjects.NET;
using DataObjects.NET.Security;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using Fs.Common.CommonService;

namespace Alrato.Ff.Core {
	/// <summary>
	/// DataConnection base class.
	/// </summary>
	/// <remarks>
	/// Contains the core DataObjects.NET logic
	/// </remarks>
	public abstract class DataConnectionBase {
	/// <summary>
	/// Static and writable, so a change here is seen by every instance and by any other code that
	/// reads it.
	/// </summary>
	public static string DomainGuid = "67965C69-34EC-4382-B4BE-713332EBD691";
		/// <summary>
		/// These flags are process-wide and shared by all instances, unlike DatabaseWasCreated and
		/// DatabaseWasUpdated, which belong to one connection.
		/// </summary>
		public static Boolean IsUpdating = false;
		public static Boolean IsUpgrading = false;
		/// <summary>
		/// Callback that receives this connection and returns a yes/no answer; it stays null until
		/// a caller assigns it.
		/// </summary>
		public Predicate<DataConnectionBase> AskUserToBackupDBBeforeUpgrade;
		/// <summary>
		/// UpgradeDatabase calls this with the folder the delivery-term files were moved into, and
		/// only when restoring the terms in the database returned false. If it is left null, the
		/// warning is skipped.
		/// </summary>
		public Action<string> WarnUserThatDeliveryTermsHaveBeenTruncated;

		/// <summary>
		/// Path of a marker file in the assemblies folder, named after the running assembly
		/// version, e.g. "5.8.2.0.version". It is set once in the constructor.
		/// </summary>
		string versionFile;

		#region Fields
		/// <summary>
		/// The generated and loaded domain object
		/// </summary>
		private Domain domain;

		/// <summary>
		/// true if the database is created
		/// </summary>
		private Boolean databaseWasCreated = false;

		/// <summary>
		/// true if the database is upgraded
		/// </summary>
		private Boolean databaseWasUpdated = false;

		/// <summary>
		/// The temporary folder of the product
		/// </summary>
		private string tempFolder;

		/// <summary>
		/// Full connection string, to pas to IDE or Server
		/// </summary>
		private string connectionString;

		/// <summary>
		/// The assemblies folder below the temporary folder
		/// </summary>
		private String assemblyFolder;

		/// <summary>
		/// The status delegate
		/// </summary>
		private UpdateStatusHandler statusHandler;

		/// <summary>
		/// Must be assigned before UpgradeDatabase runs on a database older than 5.8.1.
		/// OnBeforeBuildDomain also needs it when DatabaseWasUpdated is set and the stored version
		/// is below 5.7.3 with a non-zero major, since both paths call it.
		/// </summary>
		private UpgradeHelperBase upgradeHelper;

		#endregion
		#region Constructors
		/// <summary>
		/// Constructs a DataConnectionBase object.
		/// </summary>
		/// <param name="statusHandler">The status handler; a handler that does nothing is used when null</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected DataConnectionBase(UpdateStatusHandler statusHandler) {
			StatusHandler = statusHandler ?? DummyStatus;
			// The paths are only computed here; no folder is created. Example:
			// <temp>\<ProductName>\assemblies\5.8.2.0.version.
			this.tempFolder = Path.Combine(Path.GetTempPath(), Strings.ProductName);
			this.assemblyFolder = Path.Combine(this.tempFolder, "assemblies");
			this.versionFile = Path.Combine(this.assemblyFolder, CurrentVersion + ".version");
		}

		/// <summary>
		/// Subclasses can read this but not change it, so the value stays as the constructor set
		/// it.
		/// </summary>
		protected string VersionFile {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.versionFile; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { this.versionFile = value; }
		}
		#endregion
		#region Properties
		/// <summary>
		/// The generated and loaded domain object
		/// </summary>
		public Domain Domain {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.domain; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.domain = value; }
		}

		/// <summary>
		/// true if the database is created
		/// </summary>
		public Boolean DatabaseWasCreated {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.databaseWasCreated; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { this.databaseWasCreated = value; }
		}

		/// <summary>
		/// true if the database is upgraded
		/// </summary>
		public Boolean DatabaseWasUpdated {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.databaseWasUpdated; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { this.databaseWasUpdated = value; }
		}

		/// <summary>
		/// The temporary folder of the product
		/// </summary>
		public string TempFolder {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.tempFolder; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { this.tempFolder = value; }
		}

		/// <summary>
		/// Full connection string, to pas to IDE or Server
		/// </summary>
		public string ConnectionString {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.connectionString; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { this.connectionString = value; }
		}

		/// <summary>
		/// The assemblies folder below the temporary folder
		/// </summary>
		public String AssemblyFolder {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.assemblyFolder; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { this.assemblyFolder = value; }
		}

		/// <summary>
		/// The status delegate
		/// </summary>
		protected UpdateStatusHandler StatusHandler {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.statusHandler; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { this.statusHandler = value; }
		}

		/// <summary>
		/// A helper object to give access to lots of DataConnection functions
		/// </summary>
		public UpgradeHelperBase UpgradeHelper {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.upgradeHelper; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.upgradeHelper = value; }
		}
		#endregion
		#region Virtual or abstract functions
		/// <summary>
		/// The version comes from the assembly that contains DataConnectionBase, not from a derived
		/// class's assembly, so every subclass reports the same version.
		/// </summary>
		public static Version CurrentVersion {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return typeof(DataConnectionBase).Assembly.GetName().Version;
			}
		}

		/// <summary>
		/// Fallback status handler that ignores its message, so the status delegate never has to be
		/// checked for null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DummyStatus(string status) { }

		public abstract string GetBackupFolderFullPath(string backupFolder);

		protected abstract string DatabaseLocation { get; }

		/// <summary>
		/// Instantiates the generated model.
		/// </summary>
		public abstract void Build();

		/// <summary>
		/// Returns the version from the current database
		/// </summary>
		/// <returns>the most recently created version number</returns>
		public abstract Version GetDatabaseVersion();

		/// <summary>
		/// Updates the VERSIONS table in the database
		/// </summary>
		protected abstract void UpdateDatabaseVersion();

		protected abstract string BackupDatabaseBeforeUpgrade();

		/// <summary>
		/// Runs the upgrade steps in a fixed order, chosen by the version read from the database.
		/// UpgradeDatabaseV5_7 runs only below 5.8. The cancellation-note and payment-report steps
		/// run on every call, but they skip company profiles that already have their options. Two
		/// more blocks then run for versions below 5.8.1 and below 5.8.2. Example: an oldVersion of
		/// 5.8.1 skips UpgradeDatabaseV5_7 and the 5.8.1 block, but still runs the 5.8.2 block.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void UpgradeDatabase(Version oldVersion, Session s) {
			if (oldVersion < new Version(5, 8))
				UpgradeDatabaseV5_7(oldVersion, s);
			UpgradeDatabaseV5_8_Gobd(s);
			UpgradeDatabaseForPaymentReports(s);

			if (oldVersion < new Version(5, 8, 1)) {
				// First transaction: adds each company profile's default reminder terms to its
				// list of reminder terms when the list lacks them.
				var tc = s.CreateTransactionController();

				try {
					foreach (var cp in s.GetService<OnlineService>().GetCompanyProfiles())
					{
						if (!cp.ReminderTerms.Contains(cp.DefaultReminderTerms))
							cp.ReminderTerms.Add(cp.DefaultReminderTerms);
					}
					tc.Commit();
				} catch (Exception) {
					tc.Rollback();
					throw;
				}

				tc = s.CreateTransactionController();

				bool termsWereRestored;
				try {
					// The restore runs and commits in its own transaction before any file is
					// moved. A failure here therefore leaves the earlier reminder-term changes
					// committed and moves no files.
					termsWereRestored = UpgradeHelper.RestoreDeliveryTermsTextInDatabase(s);
					tc.Commit();
				} catch (Exception) {
					tc.Rollback();
					throw;
				}
				if (!termsWereRestored) {
					// When the terms could not be restored in the database, the files the helper
					// left in its upgrade folder are moved to a folder under the user's Personal
					// (Documents) folder, which is created if needed.
					string sourceFolder = UpgradeHelper.GetUpgradeFolder(false);
					string targetFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"Galsarix\UpgradeDeliveryTerms");

					if (!Directory.Exists(targetFolder))
						Directory.CreateDirectory(targetFolder);

					// Each matching file is moved, not copied, so the source folder can be deleted
					// afterwards if nothing else is left in it.
					foreach (string oldFilename in Directory.GetFiles(sourceFolder, "DeliveryTerms_*_??.txt")) {
						FileInfo oldInfo = new FileInfo(oldFilename);
						// A file of the same name from an earlier upgrade stays; this one gets a
						// numbered name, as File.Move throws on an existing file.
						string newFilename = Path.Combine(targetFolder, oldInfo.Name);
						// Example: if "DeliveryTerms_A_en.txt" is already taken, the loop tries
						// "DeliveryTerms_A_en (2).txt", then "(3)", until it finds a free name.
						for (int i = 2; File.Exists(newFilename); i++)
							newFilename = Path.Combine(targetFolder, Path.GetFileNameWithoutExtension(oldInfo.Name) + " (" + i + ")" + oldInfo.Extension);
						File.Move(oldFilename, newFilename);
					}

					UpgradeHelperBase.DeleteFolderIfEmpty(sourceFolder);

					// The warning is raised only after all files have been moved, and only if a
					// handler was assigned.
					if (WarnUserThatDeliveryTermsHaveBeenTruncated != null)
						WarnUserThatDeliveryTermsHaveBeenTruncated(targetFolder);
				}

				// Third transaction: price-list display options, the ROT rate, the preferred send
				// method and VAT group names, all updated for every company profile together.
				tc = s.CreateTransactionController();

				try {
					// update product price list options, ROT percentage, send method and VAT group names
					foreach (var cp in s.GetService<OnlineService>().GetCompanyProfiles()) {
						// Gross VAT mode always shows the advanced price-list settings. Otherwise
						// they are shown only if some price in any price list is gross, or that
						// price's product has a gross unit cost. Example: net mode with one price
						// whose UnitPriceIsGross is true sets the option to true.
						if (cp.SalesDocumentOptions.VatModeResolved == VatMode.Gross)
							cp.SalesDocumentOptions.ShowAdvancedSettingsInProductPriceList = true;
						else {
							bool needToShowAdvancedSettings = false;
							foreach (PriceList pl in cp.PriceLists) {
								if (pl.Prices.Any(productPrice => productPrice.UnitPriceIsGross || productPrice.Product.UnitCostIsGross)) {
									needToShowAdvancedSettings = true;
									// One gross price is enough, so the search stops at the first
									// price list that has one.
									break;
								}
							}
							cp.SalesDocumentOptions.ShowAdvancedSettingsInProductPriceList = needToShowAdvancedSettings;
						}

						// Adds a ROT percentage of 0.3 only when none of the profile's rates
						// equals 0.3. All returns true on an empty list, so a profile with no ROT
						// rates gets one.
						if (cp.ROTPercentages.All(rotPercentage => rotPercentage.Rate != 0.3M))
							s.GetService<CreationService>().ROTPercentage(cp.ROTPercentages, "ROT", 0.3M, false);

						// Overwrites whatever send method each profile had before.
						cp.DocumentOptions.PreferredSendMethod = "[Print]";

						// Update VatGroup names
						foreach (var vg in cp.Country.VatGroups) {
							// The Guid is formatted with hyphens and in upper case so it can match
							// the literals below. A VAT group whose Guid is not listed keeps its
							// name.
							string vgGuid = vg.Guid.ToString("D").ToUpper();
							if (vgGuid == "64AF9B09-662B-471B-8EFB-A0269D46AF5B")
								vg.Name = "Momsfri";
							if (vgGuid == "FE2E74D8-1988-4358-BAAE-C6CAAEA2E668")
								vg.Name = "6 procent";
							if (vgGuid == "ED616123-AF72-4ADC-8283-8655AD26C6DB")
								vg.Name = "12 procent";
							if (vgGuid == "C29937FD-BEA9-4D3E-8DC0-FCA6BA7F9F06")
								vg.Name = "25 procent";
						}
					}

					tc.Commit();
				} catch (Exception) {
					tc.Rollback();
					throw;
				}
			}

			// Same pattern as the ROT step above: adds a RUT rate of 0.5 when no existing rate
			// equals 0.5, in its own transaction.
			if (oldVersion < new Version(5, 8, 2)) {
				var tc = s.CreateTransactionController();

				try {
					foreach (var cp in s.GetService<OnlineService>().GetCompanyProfiles()) {
						if (cp.RUTPercentages.All(rutPercentage => rutPercentage.Rate != 0.5M))
							s.GetService<CreationService>().ROTPercentage(cp.RUTPercentages, "RUT", 0.5M, false);
                    }
					tc.Commit();
				} catch (Exception) {
					tc.Rollback();
					throw;
				}
			}
		}

		/// <summary>
		/// UpgradeDatabase calls this for databases below 5.8. It runs blocks for versions below
		/// 5.4, 5.6, 5.7 and 5.7.10, each in its own transaction. Example: a database at 5.5 skips
		/// the 5.4 block and runs the other three.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void UpgradeDatabaseV5_7(Version oldVersion, Session s) {
			if (oldVersion < new Version(5, 4)) {
				var tc = s.CreateTransactionController();
				try {
					foreach (ReminderTerms t in s.CreateQuery("Select ReminderTerms Where {EmailTemplate} = 0").Execute()) {
						// Reminder terms matched by the query get the first email template of the
						// company profile that owns them.
						t.EmailTemplate = ((CompanyProfile)t.Owner).EmailTemplates[0];
					}
					var lookupService = s.GetService<LookupService>();
					foreach (CompanyProfile cp in s.GetService<OnlineService>().GetCompanyProfiles()) {
						// Every profile's document language is looked up from the session
						// culture's name, and the profile's rounding mode is set to None.
						cp.DocumentOptions.Language = lookupService.Language(s.Culture.Name);
						cp.SalesDocumentOptions.RoundingMode = RoundingMode.None;
					}
					foreach (Document d in s.CreateQuery("Select Document").Execute()) {
						// Each document takes the language just assigned to its company profile,
						// so this loop must run after the profile loop above.
						d.Language = d.CompanyProfile.DocumentOptions.Language;
					}
					foreach (SalesDocument sd in s.CreateQuery("Select SalesDocument").Execute()) {
						// Recalculates every sales document, not only those touched by the loops
						// above.
						sd.Calculate();
					}
					foreach (Quote q in s.CreateQuery("Select Quote Where {PaymentTerms} = 0").Execute()) {
						// Quotes and sales orders matched by the query get the payment-terms
						// setting resolved for their customer, stored as the result of
						// GetSnapshot.
						q.PaymentTerms = q.ResolveInvoiceSetting(q.Customer, o => o.PaymentTerms).GetSnapshot();
					}
					foreach (SalesOrder so in s.CreateQuery("Select SalesOrder Where {PaymentTerms} = 0").Execute()) {
						so.PaymentTerms = so.ResolveInvoiceSetting(so.Customer, o => o.PaymentTerms).GetSnapshot();
					}
					tc.Commit();
				} catch (Exception) {
					tc.Rollback();
					throw;
				}
			}

			if (oldVersion < new Version(5, 6)) {
				var tc = s.CreateTransactionController();
				try {
					foreach (ItemsDocumentLayout idl in s.CreateQuery("Select ItemsDocumentLayout").Execute()) {
						// Only layouts that are not based on another layout are changed.
						if (idl.BasedOn == null) {
							idl.PrintVat = idl.PrintProductPosition = idl.PrintDiscount = false;
							// PrintProductCode is set only when it is null, so an explicit value
							// is kept. The flags on the lines around it are overwritten
							// unconditionally.
							if (idl.PrintProductCode == null)
								idl.PrintProductCode = false;
							idl.PrintProductQuantity = idl.PrintProductUnit = idl.PrintTotal = idl.HandleDiscount = idl.HandleVat = idl.HandleDate = true;
						}
					}
					foreach (DocumentLayout dl in s.CreateQuery("Select DocumentLayout").Execute()) {
						// Any non-null template, page-header template or style sheet is set to
						// "CLN"; null values stay null.
						if (dl.Template != null)
							dl.Template = "CLN";
						if (dl.PageHeaderTemplate != null)
							dl.PageHeaderTemplate = "CLN";
						if (dl.StyleSheet != null)
							dl.StyleSheet = "CLN";
					}
					tc.Commit();
				} catch (Exception) {
					tc.Rollback();
					throw;
				}
			}

			if (oldVersion < new Version(5, 7)) {
				var tc = s.CreateTransactionController();
				try {
					// Fills only the settings that are still null on base layouts, then turns on
					// HandleUnit and HandleDate for each of them.
					foreach (ItemsDocumentLayout idl in s.CreateQuery("Select ItemsDocumentLayout Where {BasedOn} is null").Execute()) {
						if (idl.PrintBackgroundImage == null)
							idl.PrintBackgroundImage = false;
						if (idl.SkewX == null)
							idl.SkewX = 0;
						if (idl.SkewY == null)
							idl.SkewY = 0;
						idl.HandleUnit = idl.HandleDate = true;
					}
					foreach (VatCode vc in s.CreateQuery("Select VatCode Order By {Name}").Execute()) {
						if (vc.Label == null)
							vc.Label = vc.Name;
					}
					tc.Commit();
				} catch (Exception) {
					tc.Rollback();
					throw;
				}
			}

			if (oldVersion < new Version(5, 7, 10)) {
				var tc = s.CreateTransactionController();
				try {
					foreach (Currency c in s.CreateQuery("Select Currency").Execute())
						c.Update();


					foreach (Customer cust in s.CreateQuery("Select Customer").Execute()) {
						foreach (EmailAddress ea in cust.EmailAddresses) {
							// string.Equals here is an ordinal, case-sensitive comparison. Only
							// addresses whose name matches the localized default exactly are
							// renamed after their customer.
							if (ea.Name.Equals(Strings.DefaultEmailAddressName))
								ea.Name = cust.Name;
						}
					}

					foreach (IAccountEntry entry in s.CreateQuery("SELECT IAccountEntry WHERE {AccountStatus} = 2").Execute()) {
						AccountService accountService = s.GetService<AccountService>();
						// For each entry the query matches, its closed entries are first balanced
						// with a correction if needed, and only then passed to AccountService.
						AddCorrectionIfSumNotEqualToZero(s, entry);
						accountService.UpgradeClosedEntriesDuringUpgrade(entry.ClosingEntry.ClosedEntries);
					}

					tc.Commit();
				} catch (Exception) {
					tc.Rollback();
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void UpgradeDatabaseV5_8_Gobd(Session s) {
			var transactionController = s.CreateTransactionController();
			try {
				LookupService lookupService = s.GetService<LookupService>();
				CreationService creationService = s.GetService<CreationService>();

				foreach (var companyProfile in s.GetService<OnlineService>().GetCompanyProfiles()) {

					// The profile's first document layout is used as the base for the new
					// cancellation-note layout.
					var documentLayout = companyProfile.DocumentLayouts[0];

					if (companyProfile.CancellationNoteOptions == null) {
						var cancellationNoteLayout = creationService.CancellationNoteLayout(companyProfile.CancellationNoteLayouts, documentLayout, Strings.DefaultCancellationNoteLayoutSettingsName);

						var cancellationNoteOptions = creationService.CancellationNoteOptions(companyProfile);
						// Cancellation notes are given the profile's invoice number series.
						cancellationNoteOptions.NumberSeries = lookupService.NumberSeries(companyProfile, NumberSeriesType.Invoice);
						cancellationNoteOptions.Layout = cancellationNoteLayout;
						cancellationNoteOptions.EmailTemplate = creationService.EmailTemplate(companyProfile.EmailTemplates, Strings.DefaultEmailTemplateName, Strings.DefaultEmailTemplateSubject, Strings.DefaultEmailTemplateBody);
						cancellationNoteOptions.Message1 = string.Empty;
						cancellationNoteOptions.Message2 = string.Empty;
						cancellationNoteOptions.Message3 = string.Empty;
						cancellationNoteOptions.CancellationNoteTitle = Strings.cancellationNoteTitle1;
						companyProfile.CancellationNoteOptions = cancellationNoteOptions;

						foreach (Customer customer in lookupService.Customers(companyProfile)) {
							// Each customer gets options created from the profile's new options.
							// Existing cancellation notes are pointed at the new layout and given
							// the default title.
							customer.CancellationNoteOptions = creationService.CancellationNoteOptions(customer, cancellationNoteOptions);
							customer.CancellationNoteOptions.CancellationNoteTitle = Strings.cancellationNoteTitle1;
						}

						foreach (CancellationNote cn in lookupService.CancellationNotes(companyProfile)) {
							cn.DocumentLayout = cancellationNoteLayout;
							cn.CancellationNoteTitle = Strings.cancellationNoteTitle1;
						}
					}
				}

				transactionController.Commit();
			} catch (Exception) {
				transactionController.Rollback();
				throw;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void UpgradeDatabaseForPaymentReports(Session s) {
			var transactionController = s.CreateTransactionController();
			try {
				LookupService lookupService = s.GetService<LookupService>();
				CreationService creationService = s.GetService<CreationService>();

				foreach (var companyProfile in s.GetService<OnlineService>().GetCompanyProfiles()) {

					var documentLayout = companyProfile.DocumentLayouts[0];

					if (companyProfile.PaymentOptions == null) {
						var paymentLayout = creationService.PaymentLayout(companyProfile.PaymentLayouts, documentLayout, Strings.DefaultPaymentLayoutSettingsName);
						// The new payment layout uses "DEF" for its template, page header and
						// style sheet.
						paymentLayout.Template = "DEF";
						paymentLayout.PageHeaderTemplate = "DEF";
						paymentLayout.StyleSheet = "DEF";

						var paymentOptions = creationService.PaymentOptions(companyProfile);
						// Payments are given the profile's Payment number series.
						paymentOptions.NumberSeries = lookupService.NumberSeries(companyProfile, NumberSeriesType.Payment);
						paymentOptions.Layout = paymentLayout;
						paymentOptions.EmailTemplate = creationService.EmailTemplate(companyProfile.EmailTemplates, Strings.DefaultEmailTemplateName, Strings.DefaultEmailTemplateSubject, Strings.DefaultEmailTemplateBody);
						paymentOptions.Message1 = string.Empty;
						paymentOptions.Message2 = string.Empty;
						paymentOptions.Message3 = string.Empty;
						companyProfile.PaymentOptions = paymentOptions;

						foreach (Customer customer in lookupService.Customers(companyProfile)) {
							customer.PaymentOptions = creationService.PaymentOptions(customer, paymentOptions);
						}

						foreach (Payment p in lookupService.Payments(companyProfile)) {
							// A payment without a receipt gets one created. In both branches the
							// receipt ends up on the new payment layout.
							if (p.PaymentReceipt == null) {
								p.PaymentReceipt = creationService.PaymentReceipt(p);
								p.PaymentReceipt.DocumentLayout = paymentLayout;
							}
							else {
								p.PaymentReceipt.DocumentLayout = paymentLayout;
							}
						}
					}
				}

				transactionController.Commit();
			} catch (Exception) {
				transactionController.Rollback();
				throw;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddCorrectionIfSumNotEqualToZero(Session session, IAccountEntry accountEntry) {
			decimal sum = 0;
			foreach (var closedEntry in accountEntry.ClosingEntry.ClosedEntries)
				sum += Math.Round(closedEntry.OutstandingAmount, 4);

			if (sum != 0) {
				var creationService = session.GetService<CreationService>();
				var correction = creationService.Correction(accountEntry.Customer, sum);
				accountEntry.AddTransfer(accountEntry, correction, correction.Amount);
				correction.AddTransfer(correction, accountEntry, -correction.Amount);
				correction.SetClosingItem(accountEntry);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void InitSystemObjects(object sender, SessionEventArgs e) {
			Session session = e.Session;
			Domain domain = e.Domain;

			DataObject securityRoot = session.SystemObjects.SecurityRoot;
			UserAccount administrator = session.SystemObjects.AdministratorUser as UserAccount;
			UserAccount anonymous = session.SystemObjects.AnonymousUser as UserAccount;
			Role administrators = session.SystemObjects.AdministratorsRole;
			Role users = session.SystemObjects.UsersRole;

			// The as-cast yields null both when the administrator is missing and when it is stored
			// as a different type; in the second case the old object is removed before a new one
			// is created.
			if (administrator == null)
			{
				if (session.SystemObjects.AdministratorUser != null)
					session.SystemObjects.AdministratorUser.Remove();
				administrator = (UserAccount)session.CreateObject(typeof(UserAccount), domain.SystemObjectNames.AdministratorUserName);
				// The new administrator gets a random password, stored only as its SHA1 hash; the
				// program never signs in with it.
				administrator.SetPassword(Guid.NewGuid().ToString("N"), DataObjects.NET.Security.HashingMethod.SHA1);
			}

			if (anonymous == null)
			{
				if (session.SystemObjects.AnonymousUser != null)
					session.SystemObjects.AnonymousUser.Remove();
				anonymous = (UserAccount)session.CreateObject(typeof(UserAccount), domain.SystemObjectNames.AnonymousUserName);
				// The anonymous user gets an empty password stored with the Clear hashing method.
				anonymous.SetPassword("", DataObjects.NET.Security.HashingMethod.Clear);
			}

			if (users == null)
				users = (Role)session.CreateObject(typeof(Role), domain.SystemObjectNames.UsersRoleName);

			// Any explicit denial is removed before the allow, so the administrator ends up with
			// the administration permission allowed rather than holding both.
			securityRoot.Permissions.RemoveDenied(administrator, Permissions.AdministrationPermission.Value);
			securityRoot.Permissions.Allow(administrator, Permissions.AdministrationPermission.Value);

			if (!administrator.Roles.Contains(administrators))
				administrator.Roles.Add(administrators);
			if (!administrator.Roles.Contains(users))
				administrator.Roles.Add(users);

			// Runs last, so later reads of SystemObjects see the objects created or changed above.
			session.SystemObjects.InvalidateCachedSystemObjects();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnBeforeBuildDomain() {
			Domain.InitializeSystemObjects += InitSystemObjects;
			if (DatabaseWasUpdated) {
				Version oldVersion = GetDatabaseVersion();
				if (oldVersion < new Version(5, 7, 3) && oldVersion.Major != 0) {
					UpgradeHelper.SaveToFiles_PaymentTerms_DeliveryTerms(Domain);
				}
			}
		}

		protected virtual DomainUpdateMode UpdateMode {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// A newly created or updated database builds with Upgrade, Recreate and both
				// stored-only validation flags combined; otherwise the domain build uses None.
				return (DatabaseWasUpdated || DatabaseWasCreated) ? DomainUpdateMode.Upgrade | DomainUpdateMode.Recreate | DomainUpdateMode.StoredPersistentClassOnlyValidation | DomainUpdateMode.StoredPersistentStructureOnlyValidation : DomainUpdateMode.None;
			}
		}

		/// <summary>
		/// true if the underlying file or connection can be backed up with a simple copy-command
		/// </summary>
		public virtual bool SupportsBackup {
			// The base class reports no backup support; subclasses override this to enable it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return false; }
		}

		/// <summary>
		/// Backs up the current underlying database
		/// </summary>
		public abstract void BackupDatabase(string backupFolder, int backupVersionsToKeep);

		/// <summary>
		/// Backs up the current underlying database with Cloud
		/// </summary>
		public abstract void BackupDatabaseWithCloud(string backupFolder, int backupVersionsToKeep, string password);
		
		public abstract string GetDatabaseBackupPassword();

		/// <summary>
		/// Returns a String containing an expression for SQL that looks for the given value
		/// </summary>
		/// <param name="unquotedSearchText">The value to find, e.g. an invoice number.</param>
		/// <returns>The expression</returns>
		public abstract string GetContainingSql(string unquotedSearchText);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool HandleException(Exception exception, out bool requiresApplicationToExit, out string message) {
			requiresApplicationToExit = false;
			message = string.Empty;

			return false;
		}

		/// <summary>
		/// Delete the database (dangerous)
		/// </summary>
		protected abstract void DeleteCreatedDatabase();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnExitApplication() {
		}

		protected abstract bool RestoreDatabaseOnFailedUpgrade(string backupFilenameIfDatabaseIsUpgraded);

		/// <summary>
		/// Checks witether the database has been created
		/// </summary>
		protected abstract bool DatabaseExists();

		/// <summary>
		/// Creates and empty database, with connection permissions
		/// </summary>
		protected abstract void CreateDatabase();

		/// <summary>
		/// Updates/Adds to the database
		/// </summary>
		protected abstract void EnsureDatabaseIsPrepared();

		public abstract Fs.Common.CommonService.Credentials[] GetCredentials();

		public abstract Dictionary<string, List<string>> GetCompanyProfileIds();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetDbPath() {
			return "";
		}
		#endregion
	}
}
