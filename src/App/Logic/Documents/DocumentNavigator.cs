/*
 * Finds neighbouring documents through the controller's FindDocument, bounded by the shown
 * document's number, and shows them by setting SelectedObject. That setter reloads the page, and
 * OnLoadObject then calls OnPositionChanged, so the navigator control rereads CanMovePrevious and
 * CanMoveNext, each of which runs a query.
 */
using System;
using Alrato.Ff.App.Data.Query;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// Moves a document page through the company's documents of the page's type, in number order.
	/// </summary>
	internal class DocumentNavigator : IQueryNavigator
	{
		private readonly DocumentController controller;

		public DocumentNavigator(DocumentController controller)
		{
			this.controller = controller;
		}

		public event EventHandler PositionChanged;

		private int CurrentNumber
		{
			get
			{
				Document document = controller.SelectedObject as Document;
				// Zero when no document shows, so CanMoveNext then asks for any document numbered
				// above 0.
				return document != null ? document.Number : 0;
			}
		}

		public bool CanMovePrevious
		{
			get { return controller.SelectedObject != null && controller.FindDocument("{Number} < @number", CurrentNumber, true) != null; }
		}

		public bool CanMoveNext
		{
			get { return controller.FindDocument("{Number} > @number", CurrentNumber, false) != null; }
		}

		public void MoveFirst()
		{
			Show(controller.FindDocument(null, 0, false));
		}

		public void MovePrevious()
		{
			Show(controller.FindDocument("{Number} < @number", CurrentNumber, true));
		}

		public void MoveNext()
		{
			Show(controller.FindDocument("{Number} > @number", CurrentNumber, false));
		}

		public void MoveLast()
		{
			Show(controller.FindDocument(null, 0, true));
		}

		private void Show(Document document)
		{
			// At either end the query finds nothing, and the page keeps its document.
			if (document != null)
				controller.SelectedObject = document;
		}

		public void OnPositionChanged()
		{
			if (PositionChanged != null)
				PositionChanged(this, EventArgs.Empty);
		}
	}
}
