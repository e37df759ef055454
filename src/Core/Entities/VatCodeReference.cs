namespace Alrato.Ff.Core.Entities
{
	using System;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// Maps a vat zone and a vat group to a vat code for a period.
	/// </summary>
	public abstract class VatCodeReference : DataObject
	{
		[BlockDeletion]
		public abstract VatZone Zone { get; }

		[BlockDeletion]
		public abstract VatGroup Group { get; }

		[BlockDeletion]
		public abstract VatCode Code { get; }

		/// <summary>
		/// Gets the first day the mapping applies; null for always.
		/// </summary>
		public abstract DateTime? ActiveFrom { get; }

		/// <summary>
		/// Gets or sets the day the mapping stops applying (that day is not included); null for
		/// never.
		/// </summary>
		public abstract DateTime? ActiveUntil { get; set; }

		/// <summary>
		/// Gets or sets the sales account the amounts are booked on.
		/// </summary>
		[Length(255)]
		public abstract string SalesAccount { get; set; }

		/// <summary>
		/// Gets whether the user made the mapping; the default ones are not custom.
		/// </summary>
		public abstract bool IsCustom { get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(VatZone zone, VatGroup group, VatCode code, DateTime? activeFrom, DateTime? activeUntil, bool isCustom)
		{
			this.SetProtectedProperty("Zone", zone);
			this.SetProtectedProperty("Group", group);
			this.SetProtectedProperty("Code", code);
			this.SetProtectedProperty("ActiveFrom", activeFrom);
			this.ActiveUntil = activeUntil;
			this.SetProtectedProperty("IsCustom", isCustom);
		}

		/// <summary>
		/// Whether the mapping applies on the day: from ActiveFrom up to, but not including,
		/// ActiveUntil.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsActiveAt(DateTime date)
		{
			return (this.ActiveFrom == null || this.ActiveFrom.Value.Date <= date.Date)
				&& (this.ActiveUntil == null || date.Date < this.ActiveUntil.Value.Date);
		}
	}
}
