namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET.Attributes;

	/// <summary>
	/// A cancellation note; it draws its number from the invoice number series.
	/// </summary>
	public abstract class CancellationNote : Document
	{
		[Length(255)]
		public abstract string CancellationNoteTitle { get; set; }

		/// <summary>
		/// Takes the layout and the title from the company's cancellation note options.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnCreate(CompanyProfile companyProfile, NumberSeries numberSeries, int number)
		{
			base.OnCreate(companyProfile, numberSeries, number);
			CancellationNoteOptions options = companyProfile.CancellationNoteOptions;
			if (options != null)
			{
				if (options.Layout != null)
					this.DocumentLayout = options.Layout;
				this.CancellationNoteTitle = options.CancellationNoteTitle;
			}
		}
	}
}
