using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
	/// <summary>
	/// Drives modal windows in tests: each step runs on a timer tick inside the window's own message loop.
	/// </summary>
	static class Ui
	{
		public static void Drive(Action showModal, params Action[] steps)
		{
			var queue = new Queue<Action>(steps);
			Exception failure = null;
			DateTime deadline = DateTime.Now.AddSeconds(30);
			using (var timer = new Timer { Interval = 150 })
			{
				timer.Tick += delegate
				{
					try
					{
						if (DateTime.Now > deadline)
							throw new TimeoutException("The window did not close.");
						if (queue.Count > 0)
							queue.Dequeue()();
					}
					catch (Exception ex)
					{
						failure = failure ?? ex;
						queue.Clear();
						foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
							f.Close();
					}
				};
				timer.Start();
				showModal();
			}
			if (failure != null)
				throw new Exception("A step failed", failure);
			Assert.Empty(queue);
		}

		public static Form TopForm()
		{
			return Application.OpenForms.Cast<Form>().Last();
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true).Single();
		}

		public static T FindOf<T>(Control root) where T : Control
		{
			foreach (Control c in root.Controls)
			{
				T found = c as T ?? FindOf<T>(c);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Replaces the text as the user's typing does.</summary>
		public static void Type(TextBoxBase box, string text)
		{
			box.Focus();
			box.SelectAll();
			box.SelectedText = text;
		}

		/// <summary>Clicks the control as the user does.</summary>
		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>Closes the message box on top and returns its text.</summary>
		public static string CloseMessageBox()
		{
			Form box = TopForm();
			var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			Assert.NotNull(field);
			string text = (string)field.GetValue(box);
			box.Close();
			return text;
		}
	}
}
