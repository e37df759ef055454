/*
 * Loads every stored company profile and returns them as a list.
 */
using System.Collections.Generic;
using System.Linq;
using DataObjects.NET;
using DataObjects.NET.Attributes;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.Core.Services
{
    /// <summary>
    /// The company profiles of the database.
    /// </summary>
    public abstract class OnlineService : DataService
    {
        [Transactional]
        public virtual IEnumerable<CompanyProfile> GetCompanyProfiles()
        {
            // ToList reads all rows while this method's transaction is still open, so callers get
            // a finished list rather than a pending query result.
            return Session.CreateQuery("Select CompanyProfile").Execute().Cast<CompanyProfile>().ToList();
        }
    }
}
