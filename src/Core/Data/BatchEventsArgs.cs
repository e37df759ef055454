// Alrato.Data (the program's own data layer over DataObjects.NET): a batch of changes and its handler delegate.
using System;
using System.Collections.Generic;

namespace Alrato.Data
{
    public delegate void BatchEventsHandler(BatchEventsArgs e);

    /// <summary>All changes of one committed transaction, in the order they were made.</summary>
    public class BatchEventsArgs : EventArgs
    {
        public BatchEventsArgs(IList<ChangeEventArgs> events)
        {
            Events = events;
        }

        public IList<ChangeEventArgs> Events { get; }
    }
}
