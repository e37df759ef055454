using System;
using System.Collections.Generic;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using DataObjects.NET;

namespace Alrato.Ff.App.Logic
{
	/// <summary>
	/// Base of the controllers behind the program's controls.
	/// </summary>
	public abstract class ControlControllerBase : IDisposable
	{
		/// <summary>
		/// Raised when the shell loads a company profile.
		/// </summary>
		internal static event Action<CompanyProfile> CompanyProfileLoaded;

		private readonly IControlView view;
		private readonly Disposer disposer = new Disposer();
		private bool loaded;

		protected ControlControllerBase(IControlView view)
		{
			this.view = view;
		}

		public IControlView View
		{
			get { return view; }
		}

		public Context Context
		{
			get { return Context.Current; }
		}

		public Session Session
		{
			get { return Context.Current.Session; }
		}

		protected CreationService Create
		{
			get { return Session.GetService<CreationService>(); }
		}

		public ShellController ShellController
		{
			get { return ShellController.Instance; }
		}

		/// <summary>
		/// Runs its delegates when the controller is disposed, e.g. to leave static events.
		/// </summary>
		protected Disposer Disposer
		{
			get { return disposer; }
		}

		protected void ExecTransactionally(Session.TransactionalOperation operation)
		{
			Session.ExecTransactionally(TransactionMode.Nested, operation);
		}

		/// <summary>
		/// Reloads now while the view is visible; otherwise flags the reload for when it shows again.
		/// </summary>
		protected void ReloadIfVisible(Action reload, ref bool needsReload)
		{
			if (View.Visible)
			{
				reload();
				needsReload = false;
			}
			else
				needsReload = true;
		}

		internal static void RaiseCompanyProfileLoaded(CompanyProfile companyProfile)
		{
			if (CompanyProfileLoaded != null)
				CompanyProfileLoaded(companyProfile);
		}

		/// <summary>
		/// From the view's Load: a profile that is already loaded is handed to OnLoadCompanyProfile now, later
		/// ones when the shell loads them.
		/// </summary>
		public virtual void OnLoad(EventArgs e)
		{
			if (loaded)
				return;
			loaded = true;
			CompanyProfileLoaded += OnLoadCompanyProfile;
			disposer.Register(delegate { CompanyProfileLoaded -= OnLoadCompanyProfile; });
			if (Context.CompanyProfile != null)
				OnLoadCompanyProfile(Context.CompanyProfile);
		}

		public virtual void OnVisibleChanged(EventArgs e)
		{
		}

		protected virtual void OnLoadCompanyProfile(CompanyProfile companyProfile)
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
