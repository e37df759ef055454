using System;
using System.Collections.Generic;

namespace Alrato.Ff.App.Logic
{
	/// <summary>
	/// Base of the controllers behind the program's controls.
	/// </summary>
	public abstract class ControlControllerBase : IDisposable
	{
		private readonly IControlView view;
		private readonly Disposer disposer = new Disposer();

		protected ControlControllerBase(IControlView view)
		{
			this.view = view;
		}

		public IControlView View
		{
			get { return view; }
		}

		/// <summary>
		/// Runs its delegates when the controller is disposed, e.g. to leave static events.
		/// </summary>
		protected Disposer Disposer
		{
			get { return disposer; }
		}

		public virtual void OnLoad(EventArgs e)
		{
		}

		public virtual void OnVisibleChanged(EventArgs e)
		{
		}

		public void Dispose()
		{
			disposer.Dispose();
		}
	}

	/// <summary>
	/// Delegates that run once, when their owner is disposed.
	/// </summary>
	public class Disposer : IDisposable
	{
		private readonly List<Action> actions = new List<Action>();

		public void Register(Action action)
		{
			actions.Add(action);
		}

		public void Dispose()
		{
			foreach (Action action in actions)
				action();
			actions.Clear();
		}
	}
}
