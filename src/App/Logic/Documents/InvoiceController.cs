using System;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// Invoice controller
	/// </summary>
	public class InvoiceController : SalesDocumentController
	{
		#region Construction

		/// <summary>
		/// Creates a new controller
		/// </summary>
		/// <param name="view">View</param>
		public InvoiceController(IInvoiceView view) : base(view)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the invoice page.
		/// </summary>
		public new IInvoiceView View
		{
			get { return (IInvoiceView)base.View; }
		}

		/// <summary>
		/// Gets the type of the object edited in this controller.
		/// </summary>
		public override Type ObjectType
		{
			get { return typeof(Invoice); }
		}

		/// <summary>
		/// Gets the type of the object caption.
		/// </summary>
		public override string NewObjectCaption
		{
			get { return Strings.NewInvoiceText; }
		}

		/// <summary>
		/// The usage of the number series.
		/// </summary>
		public override NumberSeriesType NumberSeriesUsage
		{
			get { return NumberSeriesType.Invoice; }
		}

		/// <summary>
		/// Gets CurrentApplicationContext
		/// </summary>
		protected override ApplicationContext CurrentApplicationContext
		{
			get { return ApplicationContext.Invoice; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// OnToolClick
		/// </summary>
		/// <param name="key"></param>
		public override void OnToolClick(string key)
		{
			string feature = key.StartsWith("Action_") ? "CustomAction" : key;
			TrackerbirdHelper.FeatureTrack("InvoiceTool", feature);
			base.OnToolClick(key);
		}

		#endregion
	}
}
