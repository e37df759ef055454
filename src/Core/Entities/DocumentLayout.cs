namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// How documents are printed: the report template, the page header and the style sheet.
	/// </summary>
	public abstract class DocumentLayout : DataObject
	{
		[Length(255)]
		public abstract string Name { get; set; }

		/// <summary>
		/// Gets the layout this one was made from; null for a root layout.
		/// </summary>
		public abstract DocumentLayout BasedOn { get; }

		[Length(255)]
		public abstract string Template { get; set; }

		[Length(255)]
		public abstract string PageHeaderTemplate { get; set; }

		[Length(255)]
		public abstract string StyleSheet { get; set; }

		/// <summary>
		/// Creates a layout with the settings of <paramref name="basedOn"/>, or a root layout on
		/// the default templates when it is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(DocumentLayout basedOn, string name)
		{
			this.Name = name;
			this.SetProtectedProperty("BasedOn", basedOn);
			if (basedOn != null)
				this.CopySettings(basedOn);
			else
				this.Template = this.PageHeaderTemplate = this.StyleSheet = "DEF";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CopySettings(DocumentLayout source)
		{
			this.Template = source.Template;
			this.PageHeaderTemplate = source.PageHeaderTemplate;
			this.StyleSheet = source.StyleSheet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Name;
		}
	}

	/// <summary>
	/// The layout of items documents, with what their item lines show.
	/// </summary>
	public abstract class ItemsDocumentLayout : DocumentLayout
	{
		public abstract bool? PrintVat { get; set; }
		public abstract bool? PrintProductPosition { get; set; }
		public abstract bool? PrintDiscount { get; set; }
		public abstract bool? PrintProductCode { get; set; }
		public abstract bool? PrintProductQuantity { get; set; }
		public abstract bool? PrintProductUnit { get; set; }
		public abstract bool? PrintTotal { get; set; }
		public abstract bool? PrintBackgroundImage { get; set; }
		public abstract bool? HandleDiscount { get; set; }
		public abstract bool? HandleVat { get; set; }
		public abstract bool? HandleDate { get; set; }
		public abstract bool? HandleUnit { get; set; }

		/// <summary>
		/// Gets or sets the horizontal offset of the printout, in millimetres.
		/// </summary>
		public abstract decimal? SkewX { get; set; }

		/// <summary>
		/// Gets or sets the vertical offset of the printout, in millimetres.
		/// </summary>
		public abstract decimal? SkewY { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnCreate(DocumentLayout basedOn, string name)
		{
			base.OnCreate(basedOn, name);
			if (basedOn == null)
			{
				this.PrintVat = this.PrintProductPosition = this.PrintDiscount = this.PrintProductCode = this.PrintBackgroundImage = false;
				this.PrintProductQuantity = this.PrintProductUnit = this.PrintTotal = this.HandleDiscount = this.HandleVat = this.HandleDate = this.HandleUnit = true;
				this.SkewX = this.SkewY = 0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CopySettings(DocumentLayout source)
		{
			base.CopySettings(source);
			ItemsDocumentLayout layout = source as ItemsDocumentLayout;
			if (layout == null)
				return;
			this.PrintVat = layout.PrintVat;
			this.PrintProductPosition = layout.PrintProductPosition;
			this.PrintDiscount = layout.PrintDiscount;
			this.PrintProductCode = layout.PrintProductCode;
			this.PrintProductQuantity = layout.PrintProductQuantity;
			this.PrintProductUnit = layout.PrintProductUnit;
			this.PrintTotal = layout.PrintTotal;
			this.PrintBackgroundImage = layout.PrintBackgroundImage;
			this.HandleDiscount = layout.HandleDiscount;
			this.HandleVat = layout.HandleVat;
			this.HandleDate = layout.HandleDate;
			this.HandleUnit = layout.HandleUnit;
			this.SkewX = layout.SkewX;
			this.SkewY = layout.SkewY;
		}
	}

	/// <summary>
	/// The layout of cancellation notes.
	/// </summary>
	public abstract class CancellationNoteLayout : DocumentLayout
	{
	}

	/// <summary>
	/// The layout of payment receipts.
	/// </summary>
	public abstract class PaymentLayout : DocumentLayout
	{
	}
}
