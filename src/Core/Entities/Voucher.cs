namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Ff.Localization;

	/// <summary>
	/// Voucher is the common ancestor of all documents.
	/// </summary>
	[Abstract]
	public abstract class Voucher : DataObject
	{
		#region Database fields

		/// <summary>
		/// Gets the options stored on the voucher.
		/// </summary>
		public abstract VoucherOptions Options { get; }

		#endregion

		#region Virtual properties

		/// <summary>
		/// Gets the display name of the kind of voucher, e.g. "Invoice".
		/// </summary>
		[NotPersistent]
		public virtual string VoucherType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string name = this.Type.SourceType.Name;
				return Strings.ResourceManager.GetString("VoucherType_" + name, Strings.Culture) ?? name;
			}
		}

		/// <summary>
		/// Gets whether the voucher is read-only.
		/// </summary>
		[NotPersistent]
		public virtual bool IsLocked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return false; }
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveOption(VoucherOptions option)
		{
			this.SetProtectedProperty("Options", this.Options & ~option);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.VoucherType;
		}
	}
}
