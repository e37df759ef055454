using System;
using System.IO;
using System.Runtime.CompilerServices;
using DataObjects.NET;

namespace Alrato.Ff.Core {
	/// <summary>
	/// Keeps texts that a schema upgrade would cut in files of an upgrade folder, and writes them
	/// back into the database after the upgrade.
	/// </summary>
	public abstract class UpgradeHelperBase {
		private readonly string upgradeFolder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected UpgradeHelperBase(string upgradeFolder) {
			this.upgradeFolder = upgradeFolder;
		}

		/// <summary>
		/// Removes the folder when it holds no files or folders.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DeleteFolderIfEmpty(string path) {
			if (Directory.Exists(path) && Directory.GetFileSystemEntries(path).Length == 0)
				Directory.Delete(path);
		}

		/// <summary>
		/// The folder that holds the saved texts, created when <paramref name="create"/> is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetUpgradeFolder(bool create) {
			if (create && !Directory.Exists(this.upgradeFolder))
				Directory.CreateDirectory(this.upgradeFolder);
			return this.upgradeFolder;
		}

		/// <summary>
		/// Saves the payment and delivery terms texts of a pre-5.7.3 database to
		/// DeliveryTerms_*_??.txt files in the upgrade folder.
		/// </summary>
		public abstract void SaveToFiles_PaymentTerms_DeliveryTerms(Domain domain);

		/// <summary>
		/// Writes the saved texts back; false when saved files could not be written back.
		/// </summary>
		public abstract bool RestoreDeliveryTermsTextInDatabase(Session session);
	}
}
