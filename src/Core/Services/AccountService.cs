using System;
using System.Collections.Generic;
using DataObjects.NET;
using DataObjects.NET.Attributes;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.Core.Services
{
    /// <summary>
    /// Customer account entries.
    /// </summary>
    public abstract class AccountService : DataService
    {
        /// <summary>
        /// Stores the outstanding amounts of closed entries rounded to four decimals, the precision
        /// their sum is checked with.
        /// </summary>
        [Transactional]
        public virtual void UpgradeClosedEntriesDuringUpgrade(IEnumerable<ClosedEntry> closedEntries)
        {
            foreach (ClosedEntry closedEntry in closedEntries)
                closedEntry.OutstandingAmount = Math.Round(closedEntry.OutstandingAmount, 4);
        }
    }
}
