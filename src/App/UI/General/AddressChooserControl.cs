/*
 * Edits an address in place: three text editors sit in a two-by-two table, with the street across
 * the top row and the postal code and city side by side below. Each editor is bound through the
 * binding manager to a property of EditingObject. SetDataBinding sets the edited object and
 * disables the whole table when that object is null. The constructor calls it with null, so the
 * editors stay disabled until an address is given.
 */
using System.Drawing;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Shared;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.General
{
	/// <summary>
	/// An address of a document: street, postal code and city, edited in place.
	/// </summary>
	public class AddressChooserControl : ControlBase, IAddressChooserView
	{
		private readonly TableLayoutPanel table = new TableLayoutPanel();
		private readonly WinfraTextEditor street = new WinfraTextEditor();
		private readonly WinfraTextEditor postalCode = new WinfraTextEditor();
		private readonly WinfraTextEditor city = new WinfraTextEditor();

		public AddressChooserControl()
		{
			table.Dock = DockStyle.Fill;
			table.ColumnCount = 2;
			table.RowCount = 2;
			// The postal code takes 35% of the width and the city 65%; the street spans both
			// columns.
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65));
			street.Name = "street";
			postalCode.Name = "postalCode";
			city.Name = "city";
			foreach (WinfraTextEditor editor in new[] { street, postalCode, city })
			{
				editor.Dock = DockStyle.Fill;
				// The 2-pixel right and bottom margins keep the editors apart, and
				// GetPreferredSize counts the bottom one in each row.
				editor.Margin = new Padding(0, 0, 2, 2);
			}
			table.Controls.Add(street, 0, 0);
			table.SetColumnSpan(street, 2);
			table.Controls.Add(postalCode, 0, 1);
			table.Controls.Add(city, 1, 1);
			Controls.Add(table);
			Size = new Size(164, 50);
			bm.SetBindingExpression(street, "EditingObject.Street");
			bm.SetBindingExpression(postalCode, "EditingObject.PostalCode");
			bm.SetBindingExpression(city, "EditingObject.City");
			EnableBindingManager = true;
			SetDataBinding(null);
		}

		protected override ControlControllerBase CreateController()
		{
			return new AddressChooserController(this);
		}

		public new AddressChooserController Controller
		{
			get { return (AddressChooserController)base.Controller; }
		}

		public bool ReadOnly
		{
			set { street.ReadOnly = postalCode.ReadOnly = city.ReadOnly = value; }
		}

		/// <summary>Two lines high; the width is what the page gives.</summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			// Each row is an editor's preferred height plus its 2-pixel bottom margin, so an
			// editor 20 pixels high gives 2 * (20 + 2) = 44.
			return new Size(Width, 2 * (street.PreferredHeight + 2));
		}

		/// <summary>Whether an attention line is shown; the addresses here have none, so it is only kept.</summary>
		public bool AttnVisible { get; set; }

		public void SetDataBinding(Address address)
		{
			EditingObject = address;
			// With no address nothing can be typed, so edits are never written to a null object.
			table.Enabled = address != null;
		}
	}
}
