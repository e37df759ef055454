using System.IO;
using System.Runtime.CompilerServices;
using DataObjects.NET;

namespace Alrato.Ff.Core {
	/// <summary>
	/// Upgrade helper of SQLite databases. The SQLite format starts with version 5.8.2, so no
	/// database of it is older than 5.7.3 and has terms texts to save.
	/// </summary>
	internal sealed class SqliteUpgradeHelper : UpgradeHelperBase {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SqliteUpgradeHelper(string upgradeFolder)
			: base(upgradeFolder) {
		}

		/// <summary>
		/// Nothing to save: see the class remarks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SaveToFiles_PaymentTerms_DeliveryTerms(Domain domain) {
		}

		/// <summary>
		/// True when no saved terms texts wait in the upgrade folder. Saved files cannot be written
		/// back, as the model has no delivery terms texts; false then keeps them for the user.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool RestoreDeliveryTermsTextInDatabase(Session session) {
			string folder = GetUpgradeFolder(false);
			return !Directory.Exists(folder) || Directory.GetFiles(folder, "DeliveryTerms_*_??.txt").Length == 0;
		}
	}
}
