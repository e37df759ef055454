// Alrato.Data (the program's own data layer over DataObjects.NET): raises AfterChanges once per committed transaction.
using System.Collections.Generic;
using System.Linq;
using DataObjects.NET;

namespace Alrato.Data.Services
{
    /// <summary>
    /// After each committed transaction of any session, AfterChanges is raised once with all its changes, on the
    /// committing thread: one AutoChangeEventArgs per property set, and a ChangeEventArgs per created or removed object
    /// and per collection change.
    /// The changes are already in the database then. Handlers may change objects again: the batches of those commits
    /// are queued and raised after the current one, never re-entrantly.
    /// </summary>
    public static class EventService
    {
        // Per thread: sessions of other threads commit and dispatch on their own.
        [System.ThreadStatic] static Queue<BatchEventsArgs> pending;
        [System.ThreadStatic] static bool dispatching;

        static EventService()
        {
            Session.TransactionCommitted += OnTransactionCommitted;
        }

        public static event BatchEventsHandler AfterChanges;

        static void OnTransactionCommitted(object sender, CommitEventArgs e)
        {
            var events = e.Changes.Select(c => c.Kind == ChangeKind.Changed && !(c.NewValue is ReferenceCollection)
                ? new AutoChangeEventArgs(c.Type, c.ID, c.DataObject, c.Property, c.NewValue)
                : new ChangeEventArgs(c.Type, c.ID, c.DataObject, c.Kind)).ToList();
            (pending ?? (pending = new Queue<BatchEventsArgs>())).Enqueue(new BatchEventsArgs(events));
            if (dispatching)
                return;
            dispatching = true;
            try
            {
                while (pending.Count > 0)
                {
                    var batch = pending.Dequeue();
                    AfterChanges?.Invoke(batch);
                }
            }
            catch
            {
                pending.Clear();
                throw;
            }
            finally
            {
                dispatching = false;
            }
        }
    }
}
