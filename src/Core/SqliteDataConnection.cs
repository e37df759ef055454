using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DataObjects.NET;
using Mono.Data.Sqlite;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;

namespace Alrato.Ff.Core {
	/// <summary>
	/// The data connection to a database in one SQLite file.
	/// </summary>
	/// <remarks>
	/// <code>
	/// var connection = new SqliteDataConnection(path, null);
	/// connection.Open();   // creates, upgrades and builds as needed
	/// using (Session s = connection.Domain.CreateSession()) { ... }
	/// </code>
	/// </remarks>
	public class SqliteDataConnection : DataConnectionBase {
		private readonly string databasePath;

		#region Constructors
		/// <param name="databasePath">The database file; it is created by <see cref="Open"/> when missing</param>
		/// <param name="statusHandler">Receives progress texts; may be null</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SqliteDataConnection(string databasePath, UpdateStatusHandler statusHandler)
			: base(statusHandler) {
			this.databasePath = Path.GetFullPath(databasePath);
			ConnectionString = "Data Source=" + this.databasePath + ";Version=3";
			UpgradeHelper = new SqliteUpgradeHelper(Path.Combine(TempFolder, "upgrade"));
		}
		#endregion

		#region Opening
		/// <summary>
		/// Opens the database: creates it when the file is missing (with the essential objects of a
		/// new database), upgrades it when its version is older than <see cref="DataConnectionBase.CurrentVersion"/>
		/// (after a backup if the user wants one, which is restored when the upgrade fails), and builds
		/// the domain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Open() {
			Version oldVersion = null;
			string backupFile = null;
			if (!DatabaseExists()) {
				StatusHandler(Strings.StatusCreatingDatabase);
				CreateDatabase();
				DatabaseWasCreated = true;
			}
			else {
				// A file without the VERSIONS table was not made by this program.
				oldVersion = GetDatabaseVersion();
				if (oldVersion == null)
					throw new InvalidOperationException(Strings.NotADatabaseOfThisProgram);
				if (oldVersion > CurrentVersion)
					throw new InvalidOperationException(string.Format(Strings.DatabaseIsNewer, oldVersion, CurrentVersion));
				if (oldVersion < CurrentVersion) {
					// The user chooses whether a backup is made first (without an answer it is);
					// only an upgrade with a backup can be undone when a step fails.
					if (AskUserToBackupDBBeforeUpgrade == null || AskUserToBackupDBBeforeUpgrade(this))
						backupFile = BackupDatabaseBeforeUpgrade();
					DatabaseWasUpdated = true;
				}
			}

			IsUpdating = DatabaseWasCreated || DatabaseWasUpdated;
			IsUpgrading = DatabaseWasUpdated;
			try {
				StatusHandler(Strings.StatusBuildingDomain);
				Build();
				using (Session session = Domain.CreateSession()) {
					if (DatabaseWasCreated)
						session.ExecTransactionally(TransactionMode.Nested, delegate {
							session.GetService<LocalizationService>().EnsureEssentialObjectsAreCreated();
						});
					if (DatabaseWasUpdated) {
						StatusHandler(Strings.StatusUpgradingDatabase);
						UpgradeDatabase(oldVersion, session);
					}
				}
				if (DatabaseWasCreated || DatabaseWasUpdated)
					UpdateDatabaseVersion();
			}
			catch (Exception) {
				Domain = null;
				SqliteConnection.ClearAllPools();
				if (DatabaseWasCreated)
					DeleteCreatedDatabase();
				else if (DatabaseWasUpdated)
					RestoreDatabaseOnFailedUpgrade(backupFile);
				throw;
			}
			finally {
				IsUpdating = IsUpgrading = false;
			}
		}

		/// <summary>
		/// Instantiates the model: the persistent types and services of this assembly over the
		/// database file, with the schema changes <see cref="DataConnectionBase.UpdateMode"/> allows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Build() {
			Domain domain = new Domain(ConnectionString);
			domain.RegisterTypes(typeof(DataConnectionBase).Assembly);
			domain.RegisterServices(typeof(DataConnectionBase).Assembly);
			Domain = domain;
			OnBeforeBuildDomain();
			domain.Build(UpdateMode);
		}
		#endregion

		#region The database file
		protected override string DatabaseLocation {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.databasePath; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetDbPath() {
			return this.databasePath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool DatabaseExists() {
			return File.Exists(this.databasePath);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateDatabase() {
			string folder = Path.GetDirectoryName(this.databasePath);
			if (!Directory.Exists(folder))
				Directory.CreateDirectory(folder);
			SqliteConnection.CreateFile(this.databasePath);
			EnsureDatabaseIsPrepared();
		}

		/// <summary>
		/// Adds the VERSIONS table when it is missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void EnsureDatabaseIsPrepared() {
			Execute("CREATE TABLE IF NOT EXISTS \"VERSIONS\" (\"Version\" TEXT NOT NULL, \"Date\" TEXT NOT NULL)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DeleteCreatedDatabase() {
			SqliteConnection.ClearAllPools();
			if (File.Exists(this.databasePath))
				File.Delete(this.databasePath);
		}
		#endregion

		#region Versions
		/// <summary>
		/// The version written last to the VERSIONS table; 0.0 when there is none, null when the table is missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Version GetDatabaseVersion() {
			using (SqliteConnection connection = OpenConnection())
			using (SqliteCommand command = connection.CreateCommand()) {
				command.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = 'VERSIONS'";
				if (Convert.ToInt32(command.ExecuteScalar()) == 0)
					return null;
				command.CommandText = "SELECT \"Version\" FROM \"VERSIONS\" ORDER BY rowid DESC LIMIT 1";
				object version = command.ExecuteScalar();
				return version == null || version is DBNull ? new Version(0, 0) : new Version((string)version);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void UpdateDatabaseVersion() {
			using (SqliteConnection connection = OpenConnection())
			using (SqliteCommand command = connection.CreateCommand()) {
				command.CommandText = "INSERT INTO \"VERSIONS\" (\"Version\", \"Date\") VALUES (@version, @date)";
				command.Parameters.Add(new SqliteParameter("@version", CurrentVersion.ToString()));
				command.Parameters.Add(new SqliteParameter("@date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
				command.ExecuteNonQuery();
			}
		}
		#endregion

		#region Backups
		public override bool SupportsBackup {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return true; }
		}

		/// <summary>
		/// A relative backup folder lies next to the database file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetBackupFolderFullPath(string backupFolder) {
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(this.databasePath), backupFolder));
		}

		/// <summary>
		/// Copies the database file to the backup folder as &lt;name&gt;_&lt;time&gt;.db and keeps
		/// only the newest <paramref name="backupVersionsToKeep"/> copies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void BackupDatabase(string backupFolder, int backupVersionsToKeep) {
			string folder = GetBackupFolderFullPath(backupFolder);
			Directory.CreateDirectory(folder);
			string name = Path.GetFileNameWithoutExtension(this.databasePath);
			File.Copy(this.databasePath, Path.Combine(folder, name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".db"), true);
			foreach (string old in Directory.GetFiles(folder, name + "_*.db").OrderByDescending(f => f, StringComparer.Ordinal).Skip(Math.Max(backupVersionsToKeep, 1)))
				File.Delete(old);
		}

		/// <summary>
		/// Backs up into the folder, then uploads that copy to the cloud backup service.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void BackupDatabaseWithCloud(string backupFolder, int backupVersionsToKeep, string password) {
			BackupDatabase(backupFolder, backupVersionsToKeep);
			string name = Path.GetFileNameWithoutExtension(this.databasePath);
			string newest = Directory.GetFiles(GetBackupFolderFullPath(backupFolder), name + "_*.db").OrderByDescending(f => f, StringComparer.Ordinal).First();
			new CloudBackup.CloudBackupClient(CloudBackup.CloudBackupClient.ConfiguredFolder).Upload(newest);
		}

		/// <summary>
		/// A database file has no backup password.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetDatabaseBackupPassword() {
			return string.Empty;
		}

		/// <summary>
		/// Copies the database file to &lt;file&gt;.&lt;old version&gt;.bak next to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override string BackupDatabaseBeforeUpgrade() {
			string backupFile = this.databasePath + "." + GetDatabaseVersion() + ".bak";
			SqliteConnection.ClearAllPools();
			File.Copy(this.databasePath, backupFile, true);
			return backupFile;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool RestoreDatabaseOnFailedUpgrade(string backupFilenameIfDatabaseIsUpgraded) {
			if (backupFilenameIfDatabaseIsUpgraded == null || !File.Exists(backupFilenameIfDatabaseIsUpgraded))
				return false;
			SqliteConnection.ClearAllPools();
			File.Copy(backupFilenameIfDatabaseIsUpgraded, this.databasePath, true);
			return true;
		}
		#endregion

		#region Other
		/// <summary>
		/// A LIKE expression that finds the text anywhere in a column, e.g. " LIKE '%10%' ESCAPE '\'".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetContainingSql(string unquotedSearchText) {
			string escaped = unquotedSearchText.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_").Replace("'", "''");
			return " LIKE '%" + escaped + "%' ESCAPE '\\'";
		}

		/// <summary>
		/// A database file is opened without credentials.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Fs.Common.CommonService.Credentials[] GetCredentials() {
			return new Fs.Common.CommonService.Credentials[0];
		}

		/// <summary>
		/// The IDs of the company profiles, under the database path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Dictionary<string, List<string>> GetCompanyProfileIds() {
			Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
			if (Domain != null)
				using (Session session = Domain.CreateSession())
					result[this.databasePath] = session.GetService<OnlineService>().GetCompanyProfiles().Select(cp => cp.ID.ToString()).ToList();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnExitApplication() {
			SqliteConnection.ClearAllPools();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private SqliteConnection OpenConnection() {
			SqliteConnection connection = new SqliteConnection(ConnectionString);
			connection.Open();
			return connection;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Execute(string sql) {
			using (SqliteConnection connection = OpenConnection())
			using (SqliteCommand command = connection.CreateCommand()) {
				command.CommandText = sql;
				command.ExecuteNonQuery();
			}
		}
		#endregion
	}
}
