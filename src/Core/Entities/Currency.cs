namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// A currency, e.g. SEK.
	/// </summary>
	public abstract class Currency : DataObject
	{
		/// <summary>
		/// Gets the ISO code, e.g. "SEK".
		/// </summary>
		[Length(3)]
		public abstract string Code { get; }

		[Length(255)]
		public abstract string Name { get; set; }

		[Length(255)]
		public abstract string Symbol { get; set; }

		/// <summary>
		/// Gets whether the user made the currency.
		/// </summary>
		public abstract bool IsCustom { get; }

		/// <summary>
		/// Gets the display format of amounts.
		/// </summary>
		public abstract string FormatString { get; }

		/// <summary>
		/// Gets the edit mask of totals.
		/// </summary>
		public abstract string EditMask { get; }

		/// <summary>
		/// Gets the edit mask of unit prices, with four decimals.
		/// </summary>
		public abstract string EditMaskDetailed { get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(string code, string name, string symbol, bool isCustom)
		{
			this.SetProtectedProperty("Code", code);
			this.Name = name;
			this.Symbol = symbol;
			this.SetProtectedProperty("IsCustom", isCustom);
			this.Update();
		}

		/// <summary>
		/// Computes the format string and the edit masks from the symbol.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Update()
		{
			this.SetProtectedProperty("FormatString", "#,##0.00 " + this.Symbol);
			this.SetProtectedProperty("EditMask", "-nnn,nnn,nnn.nn");
			this.SetProtectedProperty("EditMaskDetailed", "-nnn,nnn,nnn.nnnn");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Code;
		}
	}
}
