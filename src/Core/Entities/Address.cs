namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Ff.Core.Services;

	/// <summary>
	/// An address of a customer. Documents keep snapshots: frozen copies whose owner is still the
	/// customer.
	/// </summary>
	public abstract class Address : DataObject
	{
		#region Database fields

		/// <summary>
		/// Gets the customer the address belongs to.
		/// </summary>
		public abstract Customer Owner { get; }

		[Length(255)]
		public abstract string Street { get; set; }

		[Length(255)]
		public abstract string PostalCode { get; set; }

		[Length(255)]
		public abstract string City { get; set; }

		[BlockDeletion]
		public abstract Country Country { get; set; }

		/// <summary>
		/// Gets whether this is a frozen copy kept by a document.
		/// </summary>
		public abstract bool IsSnapshot { get; }

		#endregion

		/// <summary>
		/// Gets the vat zone of the owner's company that the address's country belongs to, or null.
		/// </summary>
		[NotPersistent]
		public virtual VatZone VatZone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.Owner == null || this.Country == null)
					return null;
				return this.Session.GetService<VatService>().GetVatZone(this.Owner.CompanyProfile.Country, this.Country);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(Customer owner)
		{
			this.SetProtectedProperty("Owner", owner);
		}

		/// <summary>
		/// Returns a frozen copy of the address.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Address GetSnapshot()
		{
			Address snapshot = this.Session.CreateObject<Address>(this.Owner);
			snapshot.Street = this.Street;
			snapshot.PostalCode = this.PostalCode;
			snapshot.City = this.City;
			snapshot.Country = this.Country;
			snapshot.SetProtectedProperty("IsSnapshot", true);
			return snapshot;
		}
	}
}
