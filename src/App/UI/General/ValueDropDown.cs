using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alrato.Ff.App.UI.General
{
	/// <summary>
	/// A drop-down list whose <see cref="Value"/> is the chosen item's value. <see cref="ValueChanged"/> follows
	/// every change of the value, the user's and the program's; the user's choice also raises
	/// SelectionChangeCommitted, which the binding of the page listens to.
	/// </summary>
	public class ValueDropDown<T> : ComboBox, ISupportInitialize
	{
		private sealed class Entry
		{
			public T Value;
			public string Text;

			public override string ToString()
			{
				return Text;
			}
		}

		private int filling;

		public ValueDropDown()
		{
			base.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public event EventHandler ValueChanged;

		public bool DataEnabled { get; set; }

		public string NoneSelectedText { get; set; }

		public bool ReadOnly
		{
			get { return !Enabled; }
			set { Enabled = !value; }
		}

		/// <summary>The chosen item's value; the default value when none is chosen.</summary>
		public T Value
		{
			get
			{
				Entry entry = SelectedItem as Entry;
				return entry != null ? entry.Value : default(T);
			}
			set
			{
				int index = -1;
				for (int i = 0; i < Items.Count; i++)
				{
					if (Equals(((Entry)Items[i]).Value, value))
					{
						index = i;
						break;
					}
				}
				if (index != SelectedIndex)
					SelectedIndex = index;
			}
		}

		/// <summary>Replaces the items, keeping the chosen value when it is among them.</summary>
		protected void SetItems(IEnumerable<KeyValuePair<T, string>> items)
		{
			T chosen = Value;
			filling++;
			try
			{
				BeginUpdate();
				Items.Clear();
				foreach (KeyValuePair<T, string> item in items)
					Items.Add(new Entry { Value = item.Key, Text = item.Value });
				EndUpdate();
			}
			finally
			{
				filling--;
			}
			Value = chosen;
			if (!Equals(Value, chosen))
				OnValueChanged(EventArgs.Empty);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (filling == 0)
				OnValueChanged(EventArgs.Empty);
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
